/*
 * Scripted progression for levels five to nine. Each LevelNActions method is a step machine keyed
 * on the shared levelState counter: a call runs only the branch matching the current value, and it
 * advances the counter by one when that step's condition holds. Conditions poll shared game state
 * such as levelTime, helicopterState, the wavesDestroyed count, whether the dialog or message
 * system is showing, constructionMode, and a levelStateTimer that one step enables and a later
 * step reads, disables and zeroes. Because each chain is else-if, at most one step runs per call,
 * so a level's script advances only across repeated calls. Each level ends by loading a closing
 * dialog and calling SetVictory(true) once it closes; the last increment then moves levelState
 * past every branch.
 */
using System;
using UnityEngine;

public partial class LevelState : GameState
{
	//Level5 actions
	private void Level5Actions()
	{
		// The opening step waits until more than one second of level time has passed. It freezes
		// the king and Godfrey and clears both level-5 construction flags; step 11 sets the unlock
		// flag again before enabling the panel.
		if (levelState == 0 && levelTime > 1f)
		{
			constructionPanelUnlockedInLvl5 = false;
			firstTimeBuildLvl5 = false;
			helicopterCanMove = false;
			game.Characters[kingListIndex].Movable = false;
			game.Characters[godfreyListIndex].Movable = false;
			LoadDialog(16);
			levelState++;
		}
		else if (levelState == 1 && game.DialogSystem.IsOpen() && game.DialogSystem.MessagesLeft() == 11)
		{
            // This fires only while dialog 16 is open and exactly 11 messages remain, which ties
            // the helicopter's release to that point in the conversation.
            helicopterCanMove = true;
			levelState++;
		}
        else if (levelState == 2 && helicopterState == 4)
        {
			// Heroes spawn only once helicopterState reaches 4, the value every level in this file
			// waits on. Amy is placed by a Vector2 coordinate, while Keith gets a grid tile.
			game.AddAmy(new Vector2(2, 5), Quaternion.identity, "Amy");
			game.AddKeith(game.Grid[3, 5], Quaternion.identity, "Keith");
            levelState++;
        }
		else if (levelState == 3 && wavesDestroyed == 6)
		{
            // The wave tests here use equality, so the step fires only while the counter reads
            // exactly that number.
            LoadDialog(17);
			levelState++;
		}
		else if (levelState == 4 && !game.DialogSystem.IsOpen())
		{
			game.Characters[godfreyListIndex].TargetTile = game.Grid[4, 8];
			// Godfrey's path uses Wall navigation, while the king's walks below use Floor.
			game.Characters[godfreyListIndex].PathCoordinates = PathFinder.GetPathFinder().FindPath(game.Grid, game.Characters[godfreyListIndex].CurrentTile, game.Characters[godfreyListIndex].TargetTile, Character.NavigationType.Wall, false, game.Characters[godfreyListIndex]);

			// An empty path leaves Godfrey where he stands, but the level still advances.
			if (game.Characters[godfreyListIndex].PathCoordinates.Count > 0)
			{
				game.Characters[godfreyListIndex].StartMoving();
			}

			levelState++;
        }
		else if (levelState == 5 && wavesDestroyed == 8)
		{
			// Every camera move in this file keeps the height at 50 and sets x and z from a
			// target, here Keith's previousPosition. ClampCamera is called after each move.
			Camera.main.transform.position = new Vector3(game.Characters[keithListIndex].previousPosition.x, 50, game.Characters[keithListIndex].previousPosition.z);
			game.ClampCamera();

			LoadDialog(18);
			levelState++;
		}
		else if (levelState == 6 && game.DialogSystem.MessagesLeft() == 7)
		{
            // Steps 6 and 7 follow dialog 18's remaining messages. At 7 the script only advances,
            // and at 5 it pans to tile (5,6), the tile the king walks to in step 9.
            levelState++;
		}
		else if (levelState == 7 && game.DialogSystem.MessagesLeft() == 5)
		{
			Camera.main.transform.position = new Vector3(game.Grid[5, 6].Position2D.x, 50, game.Grid[5, 6].Position2D.y);
			game.ClampCamera();
			levelState++;
		}
		else if (levelState == 8 && !game.DialogSystem.IsOpen())
		{
			levelState++;
		}
		else if (levelState == 9 && !MessageSystem.GetMessageSystem().isShowing())
		{
			game.Characters[kingListIndex].TargetTile = game.Grid[5, 6];
			game.Characters[kingListIndex].PathCoordinates = PathFinder.GetPathFinder().FindPath(game.Grid, game.Characters[kingListIndex].CurrentTile, game.Characters[kingListIndex].TargetTile, Character.NavigationType.Floor, false, game.Characters[kingListIndex]);
			// Unlike Godfrey's walk above, StartMoving is called here without checking whether the
			// path is empty.
			game.Characters[kingListIndex].StartMoving();
			levelState++;
		}
		else if (levelState == 10 && rubble > 1 && !game.Characters[kingListIndex].WalkEnabled)
		{
			// This needs more than one rubble and the king's WalkEnabled to be false. Skill slot 4
			// is raised to 1 only when it is 0, so a higher saved level is kept. The cast below
			// requires the character at godfreyListIndex to be a Godfrey.
			game.Characters[kingListIndex].Movable = true;
			game.Characters[godfreyListIndex].Movable = true;
			if (Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[4] == 0)
			{
				Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[4] = 1;
			}
			((Godfrey)game.Characters[godfreyListIndex]).InitInspireSkill();
			LoadDialog(19);
			levelState++;
		}
		else if (levelState == 11 && !game.DialogSystem.IsOpen())
		{
			// The camera sits 5 units short of tile (7,6) in z, and 6 units short in step 12.
			Camera.main.transform.position = new Vector3(game.Grid[7, 6].Position2D.x, 50, game.Grid[7, 6].Position2D.y - 5f);
			game.ClampCamera();
			// wallcraft tutorial
			constructionPanelUnlockedInLvl5 = true;
			// The panel is enabled and then closed, so this step leaves it shut until the player
			// opens it, which step 12 detects through constructionMode.
			EnableConstructionPanel();
			CloseConstructionPanel();
			// Most hints in this file are anchored at the same screen fraction. On a 1920x1080
			// screen that is 0.296*1920 = 568.32 by 0.388*1080 = 419.04.
			PopHint(Language.TUT5_1, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
			PopHint(Language.TUT5_2, false, true, "Textures/UI/Tutorial_Wallbutton", new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
			levelState++;
		}
		else if (levelState == 12 && constructionMode)
		{
			// The rubble count is captured on entering construction mode. Step 13 fires once
			// rubble falls below that snapshot while still in construction mode, which happens
			// when a wall has been placed.
			rubblelvl5 = rubble;
			Camera.main.transform.position = new Vector3(game.Grid[7, 6].Position2D.x, 50, game.Grid[7, 6].Position2D.y - 6f);
			game.ClampCamera();
			PopHint(Language.TUT5_3, false, true, "Textures/UI/Tutorial_Wallposition", new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
			PopHint(Language.TUT5_4, false, true, "Textures/UI/Tutorial_Wallposition2", new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
			levelState++;
		}
		else if (levelState == 13 && rubble < rubblelvl5 && constructionMode)
		{
			PopHint(Language.TUT5_5, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
			levelState++;
		}
		else if (levelState == 14 && !constructionMode)
		{
			// These three hints pass Vector2.zero as their position instead of the shared screen
			// fraction.
			PopHint(Language.TUT5_6, false, true, string.Empty, Vector2.zero);
			PopHint(Language.TUT5_7, false, true, string.Empty, Vector2.zero);
			PopHint(Language.TUT5_8, false, true, string.Empty, Vector2.zero);
			// The first wave's WaitTime is set to 2 once the tutorial ends, and it is raised to 5
			// after fifteen waves.
			game.EnemyWaves[0].WaitTime = 2;
			levelState++;
		}
		else if (levelState == 15 && wavesDestroyed == 15)
		{
			game.EnemyWaves[0].WaitTime = 5;
			levelState++;
		}
		else if (levelState == 16 && wavesDestroyed == 27)
		{
			// After 27 waves, dialog 45 opens, and its closing in step 17 triggers victory.
			LoadDialog(45);
			levelState++;
		}
		else if (levelState == 17 && !game.DialogSystem.IsOpen())
		{
			SetVictory(true);
			levelState++;
		}
	}

	//Level 6 Actions
	private void Level6Actions()
	{
		if (levelState == 0)
		{
			// This step has no condition, so it runs on the first call. It locks the camera and
			// places it 50 units along x from the Inn.
			Game.CameraLocked = true;
			helicopterCanMove = true;
			Camera.main.transform.position = new Vector3(game.Inn.GameObject_.transform.position.x + 50, 50, game.Inn.GameObject_.transform.position.z);
			game.ClampCamera();
			levelState++;
		}
		else if (levelState == 1)
		{
			// The nested test keeps levelState at 1 until the helicopter reports state 4.
			if (helicopterState == 4)
			{
				Character keith = game.AddKeith(game.Grid[2, 21], Quaternion.identity, "Keith");
				keith.Movable = false;
				Character amy = game.AddAmy(new Vector2(2, 23), Quaternion.identity, "Amy");
				amy.Movable = false;
				Character godfrey = game.AddGodfrey(game.Grid[1, 23], Quaternion.identity, "Godfrey");
				godfrey.Movable = false;
				levelState++;
			}
		}
		else if (levelState == 2)
		{
			// Step 2 also has no condition, so the heroes are frozen for only one call before the
			// dialog opens and control returns.
			LoadDialog(46);
			Game.CameraLocked = false;

			game.Characters[keithListIndex].Movable = true;
			game.Characters[amyListIndex].Movable = true;
			game.Characters[godfreyListIndex].Movable = true;

			levelState++;
		}
		else if (levelState == 3 && wavesDestroyed == 19)
		{
			// After 19 waves, the wave wait drops to 1 and the step timer starts. Step 4 needs
			// more than 4 seconds of it, then disables it and zeroes it so a later timed step
			// starts from 0.
			game.EnemyWaves[0].WaitTime = 1;
			levelStateTimerEnabled = true;
			levelState++;
		}
		else if (levelState == 4 && levelStateTimer > 4f)
		{
			Camera.main.transform.position = new Vector3(game.Grid[11, 22].Position2D.x, 50, game.Grid[11, 22].Position2D.y);
			game.ClampCamera();
			PopHint(Language.TUT6_1, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
			PopHint(Language.TUT6_2, false, true, "Textures/UI/Tutorial_Giant", new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
			PopHint(Language.TUT6_3, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height), 0.131f);

			levelStateTimerEnabled = false;
			levelStateTimer = 0;
			levelState++;
		}
		else if (levelState == 5 && wavesDestroyed == 21)
		{
			// After 21 waves, dialog 23 opens, and victory follows when it closes.
			LoadDialog(23);
			levelState++;
		}
		else if (levelState == 6 && !game.DialogSystem.IsOpen())
		{
			SetVictory(true);
			levelState++;
		}
	}

	// Level7 actions
	private void Level7Actions()
	{
		if (levelState == 0)
		{
			// Level 7 opens with the same camera setup as level 6.
			Game.CameraLocked = true;
			helicopterCanMove = true;
			Camera.main.transform.position = new Vector3(game.Inn.GameObject_.transform.position.x + 50, 50, game.Inn.GameObject_.transform.position.z);
			game.ClampCamera();
			levelState++;
		}
		else if (levelState == 1)
		{
			if (helicopterState == 4)
			{
				// Each hero walks a short scripted path with Wall navigation and is made unmovable
				// at once, so the player cannot redirect the walk. Keith and Amy move one tile and
				// Godfrey two.
				Character keith = game.AddKeith(game.Grid[2, 14], Quaternion.identity, "Keith");
				keith.TargetTile = game.Grid[3, 14];
				keith.PathCoordinates = PathFinder.GetPathFinder().FindPath(game.Grid, keith.CurrentTile, keith.TargetTile, Character.NavigationType.Wall, false, keith);
				keith.StartMoving();
				keith.Movable = false;
				Character amy = game.AddAmy(new Vector2(1, 14), Quaternion.identity, "Amy");
				amy.TargetTile = game.Grid[1, 15];
				amy.PathCoordinates = PathFinder.GetPathFinder().FindPath(game.Grid, amy.CurrentTile, amy.TargetTile, Character.NavigationType.Wall, false, amy);
				amy.StartMoving();
				amy.Movable = false;
				Character godfrey = game.AddGodfrey(game.Grid[0, 14], Quaternion.identity, "Godfrey");
				godfrey.TargetTile = game.Grid[0, 12];
				godfrey.PathCoordinates = PathFinder.GetPathFinder().FindPath(game.Grid, godfrey.CurrentTile, godfrey.TargetTile, Character.NavigationType.Wall, false, godfrey);
				godfrey.StartMoving();
				godfrey.Movable = false;
				levelState++;
			}
		}
		else if (levelState == 2)
		{
			// Step 2 only advances, so it costs one call before the seven-second check.
			levelState++;
		}
		else if (levelState == 3 && levelTime > 7f)
		{
			game.Characters[keithListIndex].Movable = true;
			game.Characters[amyListIndex].Movable = true;
			game.Characters[godfreyListIndex].Movable = true;
			Game.CameraLocked = false;
			LoadDialog(24);
			levelState++;
		}
		else if (levelState == 4 && activeEnemyWaves.Count > 12 && activeEnemyWaves[12].ShoutInsideReady(levelTime))
		{
			PopHint(Language.TUT7_1, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
			PopHint(Language.TUT7_2, false, true, "Textures/UI/Tutorial_Bomber1", new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
			PopHint(Language.TUT7_3, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height), 0.131f);
			levelState++;
		}
		else if (levelState == 5 && wavesDestroyed == 12)
		{
			LoadDialog(25);
			levelState++;
		}
		else if (levelState == 6 && !game.DialogSystem.IsOpen())
		{
			PopHint(Language.TUT7_4, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
			PopHint(Language.TUT7_5, false, true, "Textures/UI/Tutorial_Bomber2", new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
			PopHint(Language.TUT7_6, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height), 0.131f);
			levelState++;
		}
		else if (levelState == 7 && wavesDestroyed == 14)
		{
			// After 14 waves, the first wave's wait drops to 0.
			game.EnemyWaves[0].WaitTime = 0;
			levelState++;
		}
		else if (levelState == 8 && wavesDestroyed == 24)
		{
			LoadDialog(47);
			levelState++;
		}
		else if (levelState == 9 && !game.DialogSystem.IsOpen())
		{
			SetVictory(true);
			levelState++;
		}
	}

	// Level8 actions
	private void Level8Actions()
	{
		if (levelState == 0)
		{
			Game.CameraLocked = true;
			helicopterCanMove = true;
			// Levels 8 and 9 centre the camera on the Inn itself, without the 50-unit x offset.
			Camera.main.transform.position = new Vector3(game.Inn.GameObject_.transform.position.x, 50, game.Inn.GameObject_.transform.position.z);
			game.ClampCamera();
			levelState++;
		}
		else if (levelState == 1)
		{
			if (helicopterState == 4)
			{
				Character keith = game.AddKeith(game.Grid[7, 5], Quaternion.identity, "Keith");
				keith.Movable = false;
				Character amy = game.AddAmy(new Vector2(7, 4), Quaternion.identity, "Amy");
				amy.Movable = false;
				Character godfrey = game.AddGodfrey(game.Grid[7, 3], Quaternion.identity, "Godfrey");
				godfrey.Movable = false;
				godfrey.TargetTile = game.Grid[8, 3];
				godfrey.PathCoordinates = PathFinder.GetPathFinder().FindPath(game.Grid, godfrey.CurrentTile, godfrey.TargetTile, Character.NavigationType.Wall, false, godfrey);
				godfrey.StartMoving();
				// The king is frozen and walked to tile (8,6) on Floor navigation alongside
				// Godfrey. Step 2 makes all four movable again on the next call, with the walks
				// already started.
				game.Characters[kingListIndex].Movable = false;
				game.Characters[kingListIndex].TargetTile = game.Grid[8, 6];
				game.Characters[kingListIndex].PathCoordinates = PathFinder.GetPathFinder().FindPath(game.Grid, game.Characters[kingListIndex].CurrentTile, game.Characters[kingListIndex].TargetTile, Character.NavigationType.Floor, false, game.Characters[kingListIndex]);
				game.Characters[kingListIndex].StartMoving();
				levelState++;
			}
		}
		else if (levelState == 2)
		{
			game.Characters[keithListIndex].Movable = true;
			game.Characters[amyListIndex].Movable = true;
			game.Characters[godfreyListIndex].Movable = true;
			game.Characters[kingListIndex].Movable = true;
			levelState++;
		}
		else if (levelState == 3 && levelTime > 7f)
		{
			Game.CameraLocked = false;
			LoadDialog(26);
			levelState++;
		}
		else if (levelState == 4 && wavesDestroyed == 20)
		{
			Camera.main.transform.position = new Vector3(game.Grid[8, 4].Position2D.x, 50, game.Grid[8, 4].Position2D.y);
			game.ClampCamera();
			// The appear effect is placed at height 5 and 30 units further along z than tile
			// (8,4).
			UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Particles/DarcyAppear"), new Vector3(game.Grid[8, 4].Position2D.x, 5, game.Grid[8, 4].Position2D.y + 30), Quaternion.identity);
			levelStateTimerEnabled = true;
			levelState++;
		}
		else if (levelState == 5 && levelStateTimer > 3.2f)
		{
			levelStateTimerEnabled = false;
			levelStateTimer = 0;
			Vector3 position = Game.GetMapPosition(new Vector3(game.Grid[8, 4].WorldPosition.x, game.Grid[8, 4].WorldPosition.y, game.Grid[8, 4].WorldPosition.z), 0.05f);
			GameObject commonSkeleton = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Units/CommonSkeleton"), position, Quaternion.Euler(0f, 0f, 0f));
			commonSkeleton.name = "commonSkeleton";
			CommonSkeleton newCommonSkeleton = new CommonSkeleton(CharacterStatCollection.CharacterType.CommonSkeleton, commonSkeleton, 1, 1, 1, null);
			newCommonSkeleton.CurrentTile = game.Grid[8, 4];
			newCommonSkeleton.NavigationType_ = Character.NavigationType.Floor;
			newCommonSkeleton.ChangeAnimation(Character.AnimationType.WalkDown);
			UpdateCharacterPath(newCommonSkeleton);
			newCommonSkeleton.StartChasingKing();
			// The skeleton must be in game.Characters, because step 7 finds it there to remove it.
			game.Characters.Add(newCommonSkeleton);
			game.AddShadow(newCommonSkeleton, new Vector3(0f, -0.01f, -1f));
			game.SoundManager_.PlaySoundClip("Audio/TBB_RazorPhazer_001", game.gameObject, false);
			levelState++;
		}
		else if (levelState == 6)
		{
			// This runs on the very next call after the spawn and opens dialog 27.
			LoadDialog(27);
			levelState++;
		}
		else if (levelState == 7 && !game.DialogSystem.IsOpen())
		{
			levelStateTimerEnabled = true;
			UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Particles/DarcyDisappear"), new Vector3(game.Grid[8, 4].Position2D.x, 5, game.Grid[8, 4].Position2D.y), Quaternion.identity);
			game.SoundManager_.PlaySoundClip("Audio/TBB_RazorPhazer_001", game.gameObject, false);
			// The exact-type comparison matches only CommonSkeleton itself, not subclasses. Each
			// match has its GameObject destroyed before its list entry is removed.
			for (int i = 0; i < game.Characters.Count; i++)
			{
				if (game.Characters[i].GetType() == typeof(CommonSkeleton))
				{
					UnityEngine.Object.Destroy(game.Characters[i].GameObject_);
					game.Characters.RemoveAt(i);
				}
			}
			levelState++;
		}
		else if (levelState == 8 && levelStateTimer > 1)
		{
			levelStateTimerEnabled = false;
			levelStateTimer = 0;
			// One second after the disappear effect, the first wave's wait drops to 0.
			game.EnemyWaves[0].WaitTime = 0;
			levelState++;
		}
		else if (levelState == 9 && wavesDestroyed == 29)
		{
			levelStateTimerEnabled = true;
			levelState++;
		}
		else if (levelState == 10 && levelStateTimer > 4)
		{
			// Four seconds after the 29th wave, dialog 28 opens, and the timer is reset for step
			// 12's 10.5-second wait after it closes.
			LoadDialog(28);
			levelStateTimerEnabled = false;
			levelStateTimer = 0;
			game.EnemyWaves[0].WaitTime = 0;
			levelState++;
		}
		else if (levelState == 11 && !game.DialogSystem.IsOpen())
		{
			levelStateTimerEnabled = true;
			levelState++;
		}
		else if (levelState == 12 && levelStateTimer > 10.5f)
		{
			Camera.main.transform.position = new Vector3(game.Grid[2, 4].Position2D.x, 50, game.Grid[1, 4].Position2D.y);
			game.ClampCamera();
			levelStateTimerEnabled = false;
			levelStateTimer = 0;

			PopHint(Language.TUT8_1, false, false, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
			PopHint(Language.TUT8_2, false, false, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
			levelState++;
		}
		else if (levelState == 13 && wavesDestroyed == 30)
		{
			levelStateTimerEnabled = true;
			levelState++;
		}
		else if (levelState == 14 && levelStateTimer > 1.8f)
		{
			levelStateTimerEnabled = false;
			levelStateTimer = 0;
			// Dialog 13 opens 1.8 seconds after the 30th wave, and the first wave's wait is set to
			// 1.
			LoadDialog(13);
			game.EnemyWaves[0].WaitTime = 1;
			levelState++;
		}
		else if (levelState == 15 && wavesDestroyed == 48)
		{
			// After 48 waves, the closing dialog opens, and victory follows in step 16.
			LoadDialog(29);
			levelState++;
		}
		else if (levelState == 16 && !game.DialogSystem.IsOpen())
		{
			SetVictory(true);
			levelState++;
		}
	}

	// Level9 actions
	private void Level9Actions()
	{
		if (levelState == 0)
		{
			Game.CameraLocked = true;
			helicopterCanMove = true;
			Camera.main.transform.position = new Vector3(game.Inn.GameObject_.transform.position.x, 50, game.Inn.GameObject_.transform.position.z);
			game.ClampCamera();
			levelState++;
		}
		else if (levelState == 1)
		{
			if (helicopterState == 4)
			{
				// The heroes spawn frozen in a column at x = 5 and are released on the next call,
				// with the king included.
				Character keith = game.AddKeith(game.Grid[5, 17], Quaternion.identity, "Keith");
				keith.Movable = false;
				Character amy = game.AddAmy(new Vector2(5, 18), Quaternion.identity, "Amy");
				amy.Movable = false;
				Character godfrey = game.AddGodfrey(game.Grid[5, 16], Quaternion.identity, "Godfrey");
				godfrey.Movable = false;
				levelState++;
			}
		}
		else if (levelState == 2)
		{
			game.Characters[keithListIndex].Movable = true;
			game.Characters[amyListIndex].Movable = true;
			game.Characters[godfreyListIndex].Movable = true;
			game.Characters[kingListIndex].Movable = true;
			levelState++;
		}
		else if (levelState == 3 && levelTime > 7f)
		{
			Game.CameraLocked = false;
			LoadDialog(48);
			levelState++;
		}
		else if (levelState == 4 && wavesDestroyed == 16)
		{
			// At 16 waves and again at 21, the first wave's wait is set to 1. Only the first of
			// these also opens a dialog.
			game.EnemyWaves[0].WaitTime = 1;
			LoadDialog(49);
			levelState++;
		}
		else if (levelState == 5 && wavesDestroyed == 21)
		{
			game.EnemyWaves[0].WaitTime = 1;
			levelState++;
		}
		else if (levelState == 6 && wavesDestroyed == 22)
		{
			// After 22 waves, dialog 50 opens, and victory follows once it closes.
			LoadDialog(50);
			levelState++;
		}
		else if (levelState == 7 && !game.DialogSystem.IsOpen())
		{
			SetVictory(true);
			levelState++;
		}
	}
}
