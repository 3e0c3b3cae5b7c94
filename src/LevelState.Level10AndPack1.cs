/*
 * Scripted level sequences for level 10 and the first four levels of pack 1, each written as a
 * step machine keyed on levelState. Every call runs only the branch for the current step; a branch
 * advances levelState when its condition holds, so later steps wait for earlier ones. The steps
 * share fields of this class: levelState, levelTime, helicopterState, wavesDestroyed, rubble, the
 * character list indices, and the pair levelStateTimerEnabled/levelStateTimer, which the steps
 * switch on, read and reset. Each level follows one arc. It locks the camera over the Inn, waits
 * for helicopterState 4, adds the heroes unmovable, then releases them. Dialogs and wave-count
 * thresholds follow, and the level ends in SetVictory(true).
 */
using System;
using System.Xml.XPath;
using System.Xml.Serialization;
using UnityEngine;

public partial class LevelState : GameState
{
#region Level 10
	/// <summary>
	/// Each call performs at most one step of level 10. After step 20 levelState is 21, no branch
	/// matches, and further calls do nothing.
	/// </summary>
	private void Level10Actions()
	{
		// Step 0 has no condition, so it runs on the first call: camera 50 units above the Inn,
		// clamped, then locked against player movement.
		if (levelState == 0)
		{
			helicopterCanMove = true;
					
			Camera.main.transform.position = new Vector3(game.Inn.GameObject_.transform.position.x, 50, game.Inn.GameObject_.transform.position.z);
			game.ClampCamera();
			Game.CameraLocked = true;
					
			levelState += 1;
		}
		else if (levelState == 1)
		{
			// Waits for the helicopter to reach state 4 before adding the heroes. Amy is placed by
			// a Vector2 coordinate while Keith and Godfrey take grid tiles.
			if (helicopterState == 4)
			{
				game.AddKeith(game.Grid[8, 6], Quaternion.identity, "Keith").Movable = false;
				game.AddAmy(new Vector2(7, 7), Quaternion.identity, "Amy").Movable = false;
				game.AddGodfrey(game.Grid[8, 5], Quaternion.identity, "Godfrey").Movable = false;
						
				levelState += 1;
			}
		}
		else if (levelState == 2)
		{
			// Relies on amyListIndex, godfreyListIndex and kingListIndex identifying those
			// characters in game.Characters. Keith is not released here; he stays unmovable until
			// step 6, after his scripted walk.
			game.Characters[amyListIndex].Movable = true;
			game.Characters[godfreyListIndex].Movable = true;
			game.Characters[kingListIndex].Movable = true;
					
			levelState += 1;
		}
		else if (levelState == 3) // crazy talks after X seconds
		{
			// Unlocks the camera and opens dialog 51 once levelTime passes 7.
			if (levelTime > 7)
			{
				Game.CameraLocked = false;
						
				LoadDialog(51);

				levelState += 1;
			}
		}
		else if (levelState == 4)
		{
			if (game.DialogSystem.IsOpen())
			{
				// Advances only if a call happens while dialog 51 is open with exactly one message
				// left. The camera then jumps to tile (7,10) for the closing line.
				if (game.DialogSystem.MessagesLeft() == 1)
				{
					Camera.main.transform.position = new Vector3(game.Grid[7, 10].Position2D.x, 50, game.Grid[7, 10].Position2D.y);
					game.ClampCamera();

					levelState++;
				}
			}
		}
		else if (levelState == 5)
		{
			if (game.DialogSystem.IsOpen() == false)
			{
				// Appearance effect for tile (8,10), placed 5 up and 30 further along z than the
				// tile. The skeleton itself spawns in step 6, once the timer passes 3.2.
				UnityEngine.Object.Instantiate(
					Resources.Load("Prefabs/Particles/DarcyAppear"),
					new Vector3(game.Grid[8, 10].Position2D.x, 5, game.Grid[8, 10].Position2D.y + 30),
					Quaternion.identity);

				// Enemy waves start after a wait of 2, and the level timer is switched on to pace
				// steps 6 and 7.
				game.EnemyWaves[0].WaitTime = 2;
				levelStateTimerEnabled = true;

				// Keith is given a path to tile (8,7) with Wall navigation and started moving,
				// even though Movable is still false.
				game.Characters[keithListIndex].TargetTile = game.Grid[8, 7];
				game.Characters[keithListIndex].PathCoordinates =
					PathFinder.GetPathFinder().FindPath(
						game.Grid,
						game.Characters[keithListIndex].CurrentTile,
						game.Characters[keithListIndex].TargetTile,
						Character.NavigationType.Wall,
						false,
						game.Characters[keithListIndex]);
				game.Characters[keithListIndex].StartMoving();
						
				levelState += 1;
			}
		}
		else if (levelState == 6)
		{
			// The timer was enabled in step 5 and is not reset here. Step 7's 3.3 threshold
			// therefore counts from the same start, so dialog 52 opens about 0.1 after this spawn.
			if (levelStateTimer > 3.2f)
			{
				game.Characters[keithListIndex].Movable = true;

				// Spawn position comes from Game.GetMapPosition on the world position of tile
				// (8,10), with 0.05f as its second argument.
				Vector3 pos = Game.GetMapPosition(new Vector3(game.Grid[8, 10].WorldPosition.x, game.Grid[8, 10].WorldPosition.y,game.Grid[8, 10].WorldPosition.z), 0.05f);
					
				GameObject goUnit = (GameObject)UnityEngine.Object.Instantiate(
					Resources.Load("Prefabs/Units/CommonSkeleton"),
					pos,
					Quaternion.Euler(0, 0, 0));
				goUnit.name = "commonSkeleton";

				// A level-1 CommonSkeleton is given tile (8,10) and Floor navigation, set to the
				// walk-down animation and frozen, so it stands still. It joins game.Characters and
				// gets a shadow. Step 10 later removes it by its type.
				Warrior warrior = new CommonSkeleton(CharacterStatCollection.CharacterType.CommonSkeleton, goUnit, 1, 1, 1, null);

				warrior.CurrentTile = game.Grid[8, 10];
				warrior.NavigationType_ = Character.NavigationType.Floor;
				warrior.ChangeAnimation(Character.AnimationType.WalkDown);
				warrior.Freeze();

				game.Characters.Add(warrior);
				game.AddShadow(warrior, new Vector3(0, -0.01f, -1));
					
				game.SoundManager_.PlaySoundClip("Audio/TBB_RazorPhazer_001",game.gameObject,false);
								
				levelState += 1;
			}
		}
		else if (levelState == 7)
		{
			if (levelStateTimer > 3.3f)
			{
				// Opens dialog 52, then stops the timer and zeroes it so step 8 can restart it
				// from 0.
				LoadDialog(52);
				levelStateTimerEnabled = false;
				levelStateTimer = 0;

				levelState += 1;
			}
		}
		else if (levelState == 8)
		{
			if (game.DialogSystem.IsOpen())
			{
				// When dialog 52 has 11 messages left, the second appearance effect plays at tile
				// (6,10) and the timer restarts from 0 for step 9.
				if (game.DialogSystem.MessagesLeft() == 11)
				{
					UnityEngine.Object.Instantiate(
						Resources.Load("Prefabs/Particles/DarcyAppear"),
						new Vector3(game.Grid[6, 10].Position2D.x, 5, game.Grid[6, 10].Position2D.y + 30),
						Quaternion.identity);

					levelStateTimerEnabled = true;

					levelState += 1;
				}
			}
		}
		else if (levelState == 9) // enemy appears in the middle and stands still
		{
			// Spawns the second frozen skeleton at (6,10) 3.2 after step 8 while dialog 52 is
			// still open. The timer is then stopped and zeroed for step 10.
			if (levelStateTimer > 3.2f)
			{
				Vector3 pos = Game.GetMapPosition(new Vector3(game.Grid[6, 10].WorldPosition.x, game.Grid[6, 10].WorldPosition.y,game.Grid[6, 10].WorldPosition.z), 0.05f);
					
				GameObject goUnit = (GameObject)UnityEngine.Object.Instantiate(
					Resources.Load("Prefabs/Units/CommonSkeleton"),
					pos,
					Quaternion.Euler(0, 0, 0));
				goUnit.name = "commonSkeleton";

				Warrior warrior = new CommonSkeleton(CharacterStatCollection.CharacterType.CommonSkeleton, goUnit, 1, 1, 1, null);

				warrior.CurrentTile = game.Grid[6, 10];
				warrior.NavigationType_ = Character.NavigationType.Floor;
				warrior.ChangeAnimation(Character.AnimationType.WalkDown);
				warrior.Freeze();

				game.Characters.Add(warrior);
				game.AddShadow(warrior, new Vector3(0, -0.01f, -1));
					
				game.SoundManager_.PlaySoundClip("Audio/TBB_RazorPhazer_001",game.gameObject,false);
								
				levelStateTimerEnabled = false;
				levelStateTimer = 0;
				levelState += 1;
			}
		}
		else if (levelState == 10)
		{
			// Once dialog 52 closes, both skeletons vanish. Unlike the appearance effects, the
			// disappearance effects have no +30 z offset.
			if (game.DialogSystem.IsOpen() == false)
			{
				// reaver disappears
				levelStateTimerEnabled = true;
						
				UnityEngine.Object.Instantiate(
					Resources.Load("Prefabs/Particles/DarcyDisappear"),
					new Vector3(game.Grid[8, 10].Position2D.x, 5, game.Grid[8, 10].Position2D.y),
					Quaternion.identity);

				UnityEngine.Object.Instantiate(
					Resources.Load("Prefabs/Particles/DarcyDisappear"),
					new Vector3(game.Grid[6, 10].Position2D.x, 5, game.Grid[6, 10].Position2D.y),
					Quaternion.identity);
						
				game.SoundManager_.PlaySoundClip("Audio/TBB_RazorPhazer_001",game.gameObject,false);

				// Removes every character whose exact type is CommonSkeleton; subclasses would not
				// match. Decrementing i after RemoveAt re-checks the slot the next entry shifted
				// into. Example: with skeletons at 4 and 5, removing 4 moves the other to 4, i
				// goes back to 3, and the loop's += 1 tests index 4 again.
				for (int i = 0; i < game.Characters.Count; i += 1)
				{
					if (game.Characters[i].GetType() == typeof(CommonSkeleton))
					{
						UnityEngine.Object.Destroy(game.Characters[i].GameObject_);
						game.Characters.RemoveAt(i);
						i -= 1;
					}
				}
																	
				levelState += 1;
			}
		}
		else if (levelState == 11)
		{
			// Step 10 restarted the timer from 0. After 2.4 the camera centres on Keith's
			// previousPosition x and z, without a ClampCamera call, and dialog 53 opens.
			if (levelStateTimer > 2.4f)
			{
				Camera.main.transform.position = new Vector3(game.Characters[keithListIndex].previousPosition.x, 50, game.Characters[keithListIndex].previousPosition.z);
						
				levelStateTimerEnabled = false;
				levelStateTimer = 0;
				LoadDialog(53);
				levelState++;
			}
		}
		else if (levelState == 12)
		{
			if (game.DialogSystem.IsOpen() == false)
			{
						
				// After dialog 53 closes, the timer runs again; step 13 waits for it to pass 6.
				levelStateTimerEnabled = true;
				levelState++;
						
			}
		}
		else if (levelState == 13)
		{
			if (levelStateTimer > 6)
			{
				// Moves the camera to tile (0,6) and queues three hints at 29.6% and 38.8% of the
				// screen size. On a 1920x1080 screen that is (568.32, 419.04). Only the third hint
				// passes the extra 0.131f argument.
				Camera.main.transform.position = new Vector3(game.Grid[0, 6].Position2D.x, 50, game.Grid[0, 6].Position2D.y);
				game.ClampCamera();

				PopHint(Language.TUT10_1, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
				PopHint(Language.TUT10_2, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
				PopHint(Language.TUT10_3, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height), 0.131f);
						
				levelStateTimerEnabled = false;
				levelStateTimer = 0;
				levelState += 1;
			}
		}
		else if (levelState == 14) // reaver appears last time
		{
			// Equality test: the step advances only on a call where exactly 52 waves have been
			// destroyed.
			if (wavesDestroyed == 52)
			{
				Camera.main.transform.position = new Vector3(game.Grid[7, 10].Position2D.x, 50, game.Grid[7, 10].Position2D.y);
						
				UnityEngine.Object.Instantiate(
					Resources.Load("Prefabs/Particles/DarcyAppear"),
					new Vector3(game.Grid[6, 10].Position2D.x, 5, game.Grid[6, 10].Position2D.y + 30),
					Quaternion.identity);

				levelStateTimerEnabled = true;

				levelState += 1;
			}
		}
		else if (levelState == 15)
		{
			// The timer was enabled in step 14 and is not reset. Step 16's 3.3 threshold follows
			// about 0.2 after this 3.1 spawn.
			if (levelStateTimer > 3.1f)
			{
				Vector3 pos = Game.GetMapPosition(new Vector3(game.Grid[6, 10].WorldPosition.x, game.Grid[6, 10].WorldPosition.y,game.Grid[6, 10].WorldPosition.z), 0.05f);
					
				GameObject goUnit = (GameObject)UnityEngine.Object.Instantiate(
					Resources.Load("Prefabs/Units/CommonSkeleton"),
					pos,
					Quaternion.Euler(0, 0, 0));
				goUnit.name = "commonSkeleton";

				Warrior warrior = new CommonSkeleton(CharacterStatCollection.CharacterType.CommonSkeleton, goUnit, 1, 1, 1, null);

				warrior.CurrentTile = game.Grid[6, 10];
				warrior.NavigationType_ = Character.NavigationType.Floor;
				warrior.ChangeAnimation(Character.AnimationType.WalkDown);
				warrior.Freeze();

				game.Characters.Add(warrior);
				game.AddShadow(warrior, new Vector3(0, -0.01f, -1));
					
				game.SoundManager_.PlaySoundClip("Audio/TBB_RazorPhazer_001",game.gameObject,false);
							
				levelState += 1;
			}
		}
		else if (levelState == 16) // crazy talks 
		{
			// Opens dialog 54 and stops and zeroes the timer for step 17.
			if (levelStateTimer > 3.3f)
			{
				LoadDialog(54);
				levelStateTimerEnabled = false;
				levelStateTimer = 0;

				levelState += 1;
			}
		}
		else if (levelState == 17)
		{
			if (game.DialogSystem.IsOpen())
			{
				// At 7 messages left in dialog 54, the second appearance effect plays at (8,10)
				// and the timer restarts from 0.
				if (game.DialogSystem.MessagesLeft() == 7)
				{
					UnityEngine.Object.Instantiate(
						Resources.Load("Prefabs/Particles/DarcyAppear"),
						new Vector3(game.Grid[8, 10].Position2D.x, 5, game.Grid[8, 10].Position2D.y + 30),
						Quaternion.identity);

					levelStateTimerEnabled = true;
							
					levelState += 1;
				}
			}
		}
		else if (levelState == 18) // enemy appears in the middle
		{
			// Spawns the skeleton at (8,10) 3.2 later, then stops and zeroes the timer.
			if (levelStateTimer > 3.2f)
			{
				Vector3 pos = Game.GetMapPosition(new Vector3(game.Grid[8, 10].WorldPosition.x, game.Grid[8, 10].WorldPosition.y,game.Grid[8, 10].WorldPosition.z), 0.05f);
					
				GameObject goUnit = (GameObject)UnityEngine.Object.Instantiate(
					Resources.Load("Prefabs/Units/CommonSkeleton"),
					pos,
					Quaternion.Euler(0, 0, 0));
				goUnit.name = "commonSkeleton";

				Warrior warrior = new CommonSkeleton(CharacterStatCollection.CharacterType.CommonSkeleton, goUnit, 1, 1, 1, null);

				warrior.CurrentTile = game.Grid[8, 10];
				warrior.NavigationType_ = Character.NavigationType.Floor;
				warrior.ChangeAnimation(Character.AnimationType.WalkDown);
				warrior.Freeze();

				game.Characters.Add(warrior);
				game.AddShadow(warrior, new Vector3(0, -0.01f, -1));
					
				game.SoundManager_.PlaySoundClip("Audio/TBB_RazorPhazer_001",game.gameObject,false);
							
				levelStateTimerEnabled = false;
				levelStateTimer = 0;
				levelState += 1;
			}
		}
		else if (levelState == 19)
		{
			// When dialog 54 closes, the skeletons are removed as in step 10. No timer is started,
			// because the next call goes straight to victory.
			if (game.DialogSystem.IsOpen() == false)
			{
						
				// reaver disappears
				UnityEngine.Object.Instantiate(
					Resources.Load("Prefabs/Particles/DarcyDisappear"),
					new Vector3(game.Grid[8, 10].Position2D.x, 5, game.Grid[8, 10].Position2D.y),
					Quaternion.identity);

				UnityEngine.Object.Instantiate(
					Resources.Load("Prefabs/Particles/DarcyDisappear"),
					new Vector3(game.Grid[6, 10].Position2D.x, 5, game.Grid[6, 10].Position2D.y),
					Quaternion.identity);
				
				game.SoundManager_.PlaySoundClip("Audio/TBB_RazorPhazer_001",game.gameObject,false);
						
				for (int i = 0; i < game.Characters.Count; i += 1)
				{
					if (game.Characters[i].GetType() == typeof(CommonSkeleton))
					{
						UnityEngine.Object.Destroy(game.Characters[i].GameObject_);
						game.Characters.RemoveAt(i);
						i -= 1;
					}
				}
						
				levelState += 1;
			}
		}
		else if (levelState == 20)
		{
			// Ends level 10 and moves levelState past every branch.
			SetVictory(true);
			
			levelState += 1;
		}
	}
#endregion Level 10

#region Pack 1 Level 1
	/// <summary>
	/// Pack 1 level 1 keeps the character at crazyListIndex disabled behind a cage until a hero
	/// stands idle near it. The cage then slides away, the character gets its frenzy skill, and
	/// rubble and wave counts pace the enemy waves until victory at step 17.
	/// </summary>
	private void Pack1Level1Actions()
	{
		if (levelState == 0)
		{
			// The caged character starts disabled and unmovable, and tiles (7,11) and (7,12) are
			// blocked. Step 7 unblocks (7,11) when the cage leaves; (7,12) stays disabled in this
			// method.
			game.Characters[crazyListIndex].Disabled = true;
			game.Characters[crazyListIndex].Movable = false;
					
			game.Grid[7, 11].Disabled = true;
			game.Grid[7, 12].Disabled = true;
					
			helicopterCanMove = true;
			Game.CameraLocked = true;
					
			// The camera starts 20 units back along z from the Inn.
			Camera.main.transform.position = new Vector3(game.Inn.GameObject_.transform.position.x, 50, game.Inn.GameObject_.transform.position.z - 20);
			game.ClampCamera();
						
			levelState += 1;
		}
		else if (levelState == 1)
		{
			if (helicopterState == 4)
			{
				game.AddKeith(game.Grid[2, 11], Quaternion.identity, "Keith").Movable = false;
				game.AddAmy(new Vector2(2, 10), Quaternion.identity, "Amy").Movable = false;
				game.AddGodfrey(game.Grid[1, 12], Quaternion.identity, "Godfrey").Movable = false;
						
				// The king walks to tile (4,11) with Floor navigation while the added heroes stay
				// unmovable.
				game.Characters[kingListIndex].TargetTile = game.Grid[4, 11];
				game.Characters[kingListIndex].PathCoordinates =
					PathFinder.GetPathFinder().FindPath(
						game.Grid,
						game.Characters[kingListIndex].CurrentTile,
						game.Characters[kingListIndex].TargetTile,
						Character.NavigationType.Floor,
						false,
						game.Characters[kingListIndex]);
				game.Characters[kingListIndex].StartMoving();
						
				levelState += 1;
			}
		}
		else if (levelState == 2)
		{
			game.Characters[keithListIndex].Movable = true;
			game.Characters[amyListIndex].Movable = true;
			game.Characters[godfreyListIndex].Movable = true;
			game.Characters[kingListIndex].Movable = true;
					
			levelState += 1;
		}
		else if (levelState == 3) // crazy talks after X seconds
		{
			if (levelTime > 6.5f)
			{
				Game.CameraLocked = false;
				LoadDialog(34);

				levelState += 1;
			}
		}
		else if (levelState == 4)
		{
			// After dialog 34 closes, the camera centres on the caged character and the timer
			// starts. Step 5 opens dialog 35 once it passes 1.
			if (game.DialogSystem.IsOpen() == false)
			{
				Camera.main.transform.position = new Vector3(game.Characters[crazyListIndex].previousPosition.x, 50, game.Characters[crazyListIndex].previousPosition.z);
				game.ClampCamera();
				levelStateTimerEnabled = true;
				levelState += 1;
			}
		}
		else if (levelState == 5) // crazy talks after Y seconds
		{
			if (levelStateTimer > 1f)
			{
				LoadDialog(35);
				levelStateTimerEnabled = false;
				levelStateTimer = 0;
						
				levelState += 1;
			}
		}
		else if (levelState == 6)
		{
			if (game.DialogSystem.IsOpen() == false)
			{
				// The sqrMagnitude is compared with 15 squared, 225, to avoid a square root. The
				// first of Keith, Amy and Godfrey that is not walking and within 15 units triggers
				// that hero's dialog (36, 37 or 38). Example: Keith idle at distance 16 gives 256,
				// which fails, while Amy idle at distance 10 gives 100 and opens dialog 37. The
				// step waits if none qualifies.
				if (game.Characters[keithListIndex].WalkEnabled == false
					&& (game.Characters[keithListIndex].Position2D - new Vector2(game.Characters[crazyListIndex].previousPosition.x, game.Characters[crazyListIndex].previousPosition.z)).sqrMagnitude < Mathf.Pow(15, 2))
				{
					Camera.main.transform.position = new Vector3(game.Characters[crazyListIndex].previousPosition.x, 50, game.Characters[crazyListIndex].previousPosition.z);
					game.ClampCamera();
								
					levelStateTimerEnabled = true;
					LoadDialog(36);
					levelState += 1;
				}
				else if (game.Characters[amyListIndex].WalkEnabled == false
					&& (game.Characters[amyListIndex].Position2D - new Vector2(game.Characters[crazyListIndex].previousPosition.x, game.Characters[crazyListIndex].previousPosition.z)).sqrMagnitude < Mathf.Pow(15, 2))
				{
					Camera.main.transform.position = new Vector3(game.Characters[crazyListIndex].previousPosition.x, 50, game.Characters[crazyListIndex].previousPosition.z);
					game.ClampCamera();
								
					levelStateTimerEnabled = true;
					LoadDialog(37);
					levelState += 1;
				}
				else if (game.Characters[godfreyListIndex].WalkEnabled == false
					&& (game.Characters[godfreyListIndex].Position2D - new Vector2(game.Characters[crazyListIndex].previousPosition.x, game.Characters[crazyListIndex].previousPosition.z)).sqrMagnitude < Mathf.Pow(15, 2))
				{
					Camera.main.transform.position = new Vector3(game.Characters[crazyListIndex].previousPosition.x, 50, game.Characters[crazyListIndex].previousPosition.z);
					game.ClampCamera();
								
					levelStateTimerEnabled = true;
					LoadDialog(38);
					levelState += 1;
				}
			}
		}
		else if (levelState == 7) // after Y seconds, the cage moves away
		{
			// The timer was reset to 0 in step 5 and enabled in step 6, so this waits for dialog
			// close and 0.8 since step 6.
			if (game.DialogSystem.IsOpen() == false)
			{
				if (levelStateTimer > 0.8f)
				{
					// Each call moves the cage 95 × deltaTime along its local z and raises it
					// exactly 1 unit. The rise is per call, not per second.
					cage.transform.Translate(new Vector3(0, 0, 1) * Time.deltaTime * 95);
					Vector3 pos = cage.transform.position;
					cage.transform.position = new Vector3(pos.x, pos.y + 1, pos.z);

					// Once the cage's world z passes 230 it is destroyed, and tile (7,11) becomes
					// walkable.
					if (cage.transform.position.z > 230)
					{
						levelStateTimerEnabled = true;

						game.Grid[7, 11].Disabled = false;

						levelState += 1;

						UnityEngine.Object.Destroy(cage);
					}
				}
			}
		}
		else if (levelState == 8)
		{
			// Steps 8 and 9 stop and zero the timer, then enable it on the next call, restarting
			// it from 0 for step 10's 0.5 wait.
			levelStateTimerEnabled = false;
			levelStateTimer = 0;
			levelState += 1;
		}
		else if (levelState == 9)
		{
			levelStateTimerEnabled = true;
			levelState += 1;
		}
		else if (levelState == 10)
		{
			if (levelStateTimer > 0.5f)
			{
				game.Characters[crazyListIndex].Disabled = false;

				// Skill slot 6 of the active profile is raised to 1 only when it is 0, so higher
				// levels are kept. The cast requires the character at crazyListIndex to be a
				// Crazy.
				if (Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[6] == 0)
				{
					Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[6] = 1;
				}

				((Crazy)game.Characters[crazyListIndex]).InitFrenzySkill();
						
				PopHint(Language.TUT101_1, false, false, string.Empty, new Vector2());
				game.Characters[crazyListIndex].Movable = true;
							
				levelStateTimerEnabled = false;
				levelStateTimer = 0;
				
				// Enemy waves are released with no wait once the character is free.
				game.EnemyWaves[0].WaitTime = 0;
				
				levelState += 1;
			}
		}
		else if (levelState == 11)
		{
			// Waits until rubble reaches at least 2.
			if (rubble > 1)
			{
				levelState += 1;
			}
		}
		else if (levelState == 12)
		{
			if (wavesDestroyed == 21)
			{
				// At exactly 21 destroyed waves, hint TUT101_2 shows only if rubble is still at
				// least 2. Both branches advance.
				if (rubble > 1)
				{
					PopHint(Language.TUT101_2, false, false, string.Empty, new Vector2());
					levelState += 1;
				}
				else
				{
					levelState += 1;
				}
			}
		}
		else if (levelState == 13) // until battlefield is clean
		{
			if (wavesDestroyed == 21)
			{
				// Step 13 holds until rubble drops below 2 while the count is still 21, then slows
				// waves to a wait of 6. Step 14 sets the wait back to 0 at exactly 24.
				if (rubble < 2)
				{
					game.EnemyWaves[0].WaitTime = 6;
					levelState += 1;
				}
			}
		}
		else if (levelState == 14)
		{
			if (wavesDestroyed == 24)
			{
				game.EnemyWaves[0].WaitTime = 0;
				levelState += 1;
			}
		}
		else if (levelState == 15)
		{
			// At exactly 30 destroyed waves, the timer starts; dialog 39 opens 1 later, and
			// victory follows when it closes.
			if (wavesDestroyed == 30)
			{
				levelStateTimerEnabled = true;
				levelState += 1;
			}
		}
		else if (levelState == 16) // crazy talks
		{
			if (levelStateTimer > 1f)
			{
				levelStateTimerEnabled = false;
				levelStateTimer = 0;
				LoadDialog(39);
				levelState += 1;
			}
		}
		else if (levelState == 17)
		{
			if (game.DialogSystem.IsOpen() == false)
			{
				SetVictory(true);
						
				levelState += 1;
			}
		}
	}
#endregion Pack 1 Level 1

#region Pack 1 Level 2
		/// <summary>
		/// Pack 1 level 2 adds the caged character through AddCrazy alongside the heroes. Three
		/// characters get scripted paths: two with Wall navigation and the king with Floor. The
		/// enemy wave wait is set to 1 at 8 and at 15 destroyed waves. At 22 a timed dialog leads
		/// to victory.
		/// </summary>
		private void Pack1Level2Actions()
		{
			if (levelState == 0)
			{
				Game.CameraLocked = true;
				helicopterCanMove = true;
						
				Camera.main.transform.position = new Vector3(game.Inn.GameObject_.transform.position.x, 50, game.Inn.GameObject_.transform.position.z);
				game.ClampCamera();
						
				levelState += 1;
			}
			else if (levelState == 1)
			{
				if (helicopterState == 4)
				{
					// tempCharacter is reassigned to each added character so the same lines can
					// set Movable, a target tile, a path and start movement.
					Character tempCharacter = game.AddKeith(game.Grid[4, 8], Quaternion.identity, "Keith");
					tempCharacter.Movable = false;
					tempCharacter = game.AddAmy(new Vector2(3, 8), Quaternion.identity, "Amy");
					tempCharacter.Movable = false;
					tempCharacter = game.AddCrazy(game.Grid[3, 6], Quaternion.identity, "Crazy");
					tempCharacter.Movable = false;
					tempCharacter.TargetTile = game.Grid[2, 5];
					tempCharacter.PathCoordinates =
						PathFinder.GetPathFinder().FindPath(
							game.Grid,
							tempCharacter.CurrentTile,
							tempCharacter.TargetTile,
							Character.NavigationType.Wall,
							false,
							tempCharacter);
					tempCharacter.StartMoving();
					tempCharacter = game.AddGodfrey(game.Grid[5, 8], Quaternion.identity, "Godfrey");
					tempCharacter.Movable = false;
					tempCharacter.TargetTile = game.Grid[6, 7];
					tempCharacter.PathCoordinates =
						PathFinder.GetPathFinder().FindPath(
							game.Grid,
							tempCharacter.CurrentTile,
							tempCharacter.TargetTile,
							Character.NavigationType.Wall,
							false,
							tempCharacter);
					tempCharacter.StartMoving();
							
					// The king is held unmovable and sent to tile (6,6); step 2 releases all five
					// characters.
					game.Characters[kingListIndex].Movable = false;
					game.Characters[kingListIndex].TargetTile = game.Grid[6, 6];
					game.Characters[kingListIndex].PathCoordinates =
						PathFinder.GetPathFinder().FindPath(
							game.Grid,
							game.Characters[kingListIndex].CurrentTile,
							game.Characters[kingListIndex].TargetTile,
							Character.NavigationType.Floor,
							false,
							game.Characters[kingListIndex]);
					game.Characters[kingListIndex].StartMoving();
							
					levelState += 1;
				}
			}
			else if (levelState == 2) // after helicopter flies away
			{
				game.Characters[keithListIndex].Movable = true;
				game.Characters[amyListIndex].Movable = true;
				game.Characters[godfreyListIndex].Movable = true;
				game.Characters[kingListIndex].Movable = true;
				game.Characters[crazyListIndex].Movable = true;
						
				levelState += 1;
			}
			else if (levelState == 3)
			{
				// Unlocks the camera and opens dialog 30 once levelTime passes 5.5.
				if (levelTime > 5.5f)
				{
					Game.CameraLocked = false;
					LoadDialog(30);
							
					levelState += 1;
				}
			}
			else if (levelState == 4)
			{
				if (wavesDestroyed == 8)
				{
					game.EnemyWaves[0].WaitTime = 1;
					levelState += 1;
				}
			}
			else if (levelState == 5)
			{
				if (wavesDestroyed == 15)
				{
					game.EnemyWaves[0].WaitTime = 1;
					levelState += 1;
				}
			}
			else if (levelState == 6)
			{
				if (wavesDestroyed == 22)
				{
					levelStateTimerEnabled = true;
					levelState += 1;
				}
			}
			else if (levelState == 7)
			{
				// Rechecks that the count is still 22. If more waves are destroyed before the
				// timer passes 1.2, the step does not advance.
				if (wavesDestroyed == 22)
				{
					if (levelStateTimer > 1.2f)
					{
						LoadDialog(31);
						levelStateTimerEnabled = false;
						levelStateTimer = 0;
						levelState += 1;
					}
				}
			}
			else if (levelState == 8)
			{
				// Victory once dialog 31 closes.
				if (game.DialogSystem.IsOpen() == false)
				{
					SetVictory(true);
							
					levelState += 1;
				}
			}
		}
#endregion Pack 1 Level 2

#region Pack 1 Level 3
		/// <summary>
		/// Pack 1 level 3 sends the king to tile (4,12) in step 0, before the helicopter arrives.
		/// The heroes land in column 4 at rows 13 to 15 and are released together in step 2. Waves
		/// switch to no wait at 4 destroyed. At 21 a 2-second delay leads to dialog 33 and victory.
		/// </summary>
		private void Pack1Level3Actions()
		{
			if (levelState == 0)
			{
				Game.CameraLocked = true;
				helicopterCanMove = true;
						
				Camera.main.transform.position = new Vector3(game.Inn.GameObject_.transform.position.x, 50, game.Inn.GameObject_.transform.position.z);
				game.ClampCamera();
						
				game.Characters[kingListIndex].Movable = false;
				game.Characters[kingListIndex].TargetTile = game.Grid[4, 12];
				game.Characters[kingListIndex].PathCoordinates =
					PathFinder.GetPathFinder().FindPath(
						game.Grid,
						game.Characters[kingListIndex].CurrentTile,
						game.Characters[kingListIndex].TargetTile,
						Character.NavigationType.Floor,
						false,
						game.Characters[kingListIndex]);
				game.Characters[kingListIndex].StartMoving();
						
				levelState += 1;
			}
			else if (levelState == 1)
			{
				if (helicopterState == 4)
				{
					game.AddKeith(game.Grid[4, 15], Quaternion.identity, "Keith").Movable = false;
					game.AddAmy(new Vector2(3, 15), Quaternion.identity, "Amy").Movable = false;
					game.AddCrazy(game.Grid[4, 13], Quaternion.identity, "Crazy").Movable = false;
					game.AddGodfrey(game.Grid[4, 14], Quaternion.identity, "Godfrey").Movable = false;
							
					levelState += 1;
				}
			}
			else if (levelState == 2) // after helicopter flies away
			{
				game.Characters[keithListIndex].Movable = true;
				game.Characters[amyListIndex].Movable = true;
				game.Characters[godfreyListIndex].Movable = true;
				game.Characters[kingListIndex].Movable = true;
				game.Characters[crazyListIndex].Movable = true;
						
				levelState += 1;
			}
			else if (levelState == 3) // king talks after X seconds
			{
				// Unlocks the camera and opens dialog 32 once levelTime passes 4.5.
				if (levelTime > 4.5f)
				{
					Game.CameraLocked = false;
					LoadDialog(32);
							
					levelState += 1;
				}
			}
			else if (levelState == 4)
			{
				if (wavesDestroyed == 4)
				{
					game.EnemyWaves[0].WaitTime = 0;
					levelState += 1;
				}
			}
			else if (levelState == 5)
			{
				if (wavesDestroyed == 21)
				{
					levelStateTimerEnabled = true;
					levelState += 1;
				}
			}
			else if (levelState == 6) // crazy talks after X seconds
			{
				// The timer was started at 21 destroyed waves; after 2 it is stopped and zeroed
				// and dialog 33 opens.
				if (levelStateTimer > 2f)
				{
					levelStateTimerEnabled = false;
					levelStateTimer = 0;
					LoadDialog(33);
					levelState += 1;
				}
			}
			else if (levelState == 7)
			{
				if (game.DialogSystem.IsOpen() == false)
				{
					SetVictory(true);
							
					levelState += 1;
				}
			}
		}
#endregion Pack 1 Level 3

#region Pack 1 Level 4
		/// <summary>
		/// Pack 1 level 4 follows level 3's order: the king walks to tile (9,2) first, and the
		/// heroes land in row 2 at columns 10 to 13. The enemy wave wait is set to 1 at 22 and at
		/// 29 destroyed waves. At 34 a 2-second delay leads to dialog 41, then victory.
		/// </summary>
		private void Pack1Level4Actions()
		{
			if (levelState == 0)
			{
				Game.CameraLocked = true;
				helicopterCanMove = true;
						
				Camera.main.transform.position = new Vector3(game.Inn.GameObject_.transform.position.x, 50, game.Inn.GameObject_.transform.position.z);
				game.ClampCamera();
						
				game.Characters[kingListIndex].Movable = false;
				game.Characters[kingListIndex].TargetTile = game.Grid[9, 2];
				game.Characters[kingListIndex].PathCoordinates =
					PathFinder.GetPathFinder().FindPath(
						game.Grid,
						game.Characters[kingListIndex].CurrentTile,
						game.Characters[kingListIndex].TargetTile,
						Character.NavigationType.Floor,
						false,
						game.Characters[kingListIndex]);
				game.Characters[kingListIndex].StartMoving();
						
				levelState += 1;
			}
			else if (levelState == 1)
			{
				if (helicopterState == 4)
				{
					game.AddKeith(game.Grid[11, 2], Quaternion.identity, "Keith").Movable = false;
					game.AddAmy(new Vector2(12, 2), Quaternion.identity, "Amy").Movable = false;
					game.AddCrazy(game.Grid[10, 2], Quaternion.identity, "Crazy").Movable = false;
					game.AddGodfrey(game.Grid[13, 2], Quaternion.identity, "Godfrey").Movable = false;
							
					levelState += 1;
				}
			}
			else if (levelState == 2) // after helicopter flies away
			{
				game.Characters[keithListIndex].Movable = true;
				game.Characters[amyListIndex].Movable = true;
				game.Characters[godfreyListIndex].Movable = true;
				game.Characters[kingListIndex].Movable = true;
				game.Characters[crazyListIndex].Movable = true;
						
				levelState += 1;
			}
			else if (levelState == 3) // king talks after X seconds
			{
				// Unlocks the camera and opens dialog 40 once levelTime passes 4.5.
				if (levelTime > 4.5f)
				{
					Game.CameraLocked = false;
					LoadDialog(40);
							
					levelState += 1;
				}
			}
			else if (levelState == 4)
			{
				// Exact counts of 22 and then 29 each set the first wave's wait to 1 before moving
				// on.
				if (wavesDestroyed == 22)
				{
					game.EnemyWaves[0].WaitTime = 1;
					levelState += 1;
				}
			}
			else if (levelState == 5)
			{
				if (wavesDestroyed == 29)
				{
					game.EnemyWaves[0].WaitTime = 1;
					levelState += 1;
				}
			}
			else if (levelState == 6)
			{
				// At exactly 34 destroyed waves, the timer starts. Step 7 opens dialog 41 after 2,
				// and step 8 sets victory when it closes.
				if (wavesDestroyed == 34)
				{
					levelStateTimerEnabled = true;
					levelState += 1;
				}
			}
			else if (levelState == 7) // crazy talks after X seconds
			{
				if (levelStateTimer > 2f)
				{
					levelStateTimerEnabled = false;
					levelStateTimer = 0;
					LoadDialog(41);
					levelState += 1;
				}
			}
			else if (levelState == 8)
			{
				if (game.DialogSystem.IsOpen() == false)
				{
					SetVictory(true);
							
					levelState += 1;
				}
			}
		}
#endregion Pack 1 Level 4
}
