/*
 * Coroutine that prepares a level each time this state is entered. It spreads its work over
 * several frames with yields. It waits for the previous state to finish exiting, then resets
 * per-level counters and loads the level description for game.LevelNumber. It builds the level,
 * creates the camera-attached HUD and construction panel once, and converts named HUD objects into
 * screen-space hit rectangles and label positions. It then records where each hero type sits in
 * game.Characters. In siege mode it unlocks enemy types from profile progress and places the
 * heroes for that level. game.Loading is set true early and only ends with the final
 * game.StopLoading call.
 */
using UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;

public partial class LevelState : GameState 
{
	/// <summary>
	/// Runs as a Unity coroutine; each yield return null hands control back for one frame, so the
	/// setup below is spread over many frames.
	/// </summary>
	public override IEnumerator Init ()
	{
		// Polls once per frame until the game reports the old state's exit as done, so this setup
		// never overlaps the previous state's teardown.
		while(!game.StateExitComplete) 
		{
			yield return null;
		}
	
		// A fresh Pulser is created and enabled on every entry, so no pulse state carries over
		// from an earlier level.
		pulser = new Pulser( 0.35f );
		pulser.SetEnabled( true );
		
		MessageSystem.GetMessageSystem().Reset();
		
		Game.ScreenRotationEnabled = false;
		// Zoom depends on screen width: 480 or less gives 40, up to 960 gives 50, wider gives 60.
		// For example, an 800-pixel-wide screen gets 50.
		if(Screen.width <= 480) 
		{
			Camera.main.orthographicSize = 40f;
		}
		else if(Screen.width <= 960)
		{
			Camera.main.orthographicSize = 50f;
		}
		else 
		{
			Camera.main.orthographicSize = 60f;
		}
		
		// Only the camera height is forced to 50; x and z are kept, and ClampCamera is then
		// applied to the result.
		Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, 50f, Camera.main.transform.position.z);
		
		game.ClampCamera();
		
		yield return null;
		
		// Per-level counters and flags are reset here so nothing from a previously played level
		// leaks into this one. Clearing siegeModeUnitsAvailable also keeps the unlock list below
		// from collecting duplicates across entries.
		this.siegeModeWaveWaitTime = 0f;
		this.siegeModeUnitsInside = 0;
		this.siegeModeUnitsAvailable.Clear();
		
		this.levelTime = 0f;
		this.tempBlueOrbs = 0;
		
		game.WaveBonus = 0;
		wavesSpawned = 0;
		game.WaveNumber = 0;
		helicopterCanMove = false;
		holdEnemyWaves = false;
		// Marks the game as loading; this stays true until StopLoading at the end of this
		// coroutine.
		game.Loading = true;
		readyToBuildNewWall = false;
		
		approvedTilesForBuild.Clear();
		constructionMode = false;
		
		activeCharacter = null;
		
		Game.CameraRollingStone = false;
		Game.CameraLocked = false;
		
		yield return null;
		
		// The loader may return null, so rubble falls back to 0 and the level-building steps below
		// are guarded.
		Level level = game.LoadXMLInLevel(game.LevelNumber);
		
		this.rubble = level != null ? level.Rubble : 0;

		// levelTime was just reset to 0, so the wave timer starts from zero.
		lastWaveTime = levelTime;
		victory = false;
		defeated = false;
		
		yield return null;
		
		// A null pauseMenuTexture means this branch has not run yet. The first time, the texture
		// is loaded, the full level (static then dynamic) is built, loose elements are removed,
		// and music starts.
		if(pauseMenuTexture == null) 
		{
			pauseMenuTexture = (Texture)Resources.Load("Textures/UI/IngamePausemenu");
			
			yield return null;
			
			if(level != null) 
			{
				game.InitStaticLevel(level);

				yield return null;
				
				game.InitDynamicLevel(level);
				
				yield return null;
				
				game.RemoveLooseElements();
				
				yield return null;
			}
			else 
			{
				Debug.Log("level missing");
			}
		
			yield return null;
			
			// Level 1 fades in background music with arguments 0 and 0.2; every other level uses 1
			// and 0.3.
			if(game.LevelNumber == 1) 
			{
				game.SoundManager_.FadeInBackgroundMusic(0, 0.2f);
			}
			else 
			{
				game.SoundManager_.FadeInBackgroundMusic(1, 0.3f);
			}
			
			yield return null;
		}
		else if(level != null)
		{
			game.InitDynamicLevel(level);
		}
		
		// Particle and prop prefabs are reloaded on every entry and kept in fields for use
		// elsewhere in LevelState.
		healingEffect = Resources.Load("Prefabs/Particles/Skelmage_heal");
		speedEffect = Resources.Load("Prefabs/Particles/Skelmage_Speedboost");
		
		stompParticle = Resources.Load("Prefabs/Particles/Stomp"); yield return null;
		skeletonBomParticle = Resources.Load("Prefabs/Particles/Explo_major"); yield return null;
		helicopterState = 0;
		
		constructionPlanePrefab = Resources.Load("Prefabs/Props/constructionPlane");
		
		// A one-pixel texture is built in code and uploaded with Apply, so no asset is needed for
		// it.
		redPixel = new Texture2D(1, 1);
		redPixel.SetPixel(1, 1, Color.red);
		redPixel.Apply();
		
		yield return null;
		
		// The in-game HUD is instantiated only once and parented to the main camera, so it moves
		// with the camera afterwards.
		if(inGameUI == null)
		{
			// Camera x and z are zeroed before the HUD corner is computed, so the corner is
			// measured from a fixed camera position.
			Camera.main.transform.position = new Vector3(0f, Camera.main.transform.position.y, 0f);
			
			inGameUI = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/InGameUI_iPhone"), new Vector3(0f, 0f, 10f), Quaternion.identity);
			inGameUI.transform.parent = Camera.main.transform;
			
			Vector3 uiScale = Vector3.zero;
			// HUD scale uses the same width thresholds as the zoom: 480 or less gives 1.6, up to
			// 960 gives 1.8, otherwise 2.0. The x value is stored globally and reused for the hit
			// rectangles and the construction panel.
			if(Screen.width <= 480) 
			{
				uiScale = new Vector3(1.6f, 1.6f, 1f);
			}
			else if(Screen.width <= 960) 
			{
				uiScale = new Vector3(1.8f, 1.8f, 1f);
			}
			else 
			{
				uiScale = new Vector3(2.0f, 2.0f, 1f);
			}
		
			Game.INGAME_UI_SCALE = uiScale.x;
			
			// Finds the world point of the top-left screen corner at depth 10. Its world x and z
			// become the HUD's local x and y under the camera.
			Vector3 cornerWorldSpace = Camera.main.ScreenToWorldPoint(new Vector3(0f, Screen.height, 10f));
			inGameUI.transform.localPosition = new Vector3(cornerWorldSpace.x, cornerWorldSpace.z, 10f);
			inGameUI.transform.localScale = uiScale;
			inGameUI.transform.localRotation = Quaternion.identity;
			inGameUI.name = "inGameUI";
	
		}
		
		// HUD must be enabled before the lookups below, because GameObject.Find only finds active
		// objects and returns null otherwise.
		EnableInGameUI();
		
		// Each hit rectangle is built from a named HUD object and a second point offset in world
		// space. Both are converted to screen space, and y is flipped because screen points start
		// at the bottom-left while GUI rects start at the top-left. Width and height are the
		// integer differences times INGAME_UI_SCALE. For example, x values of 20 and 120 at scale
		// 1.6 give a width of 160.
		Vector3 menuScreenPos = Camera.main.WorldToScreenPoint(GameObject.Find("Menu").transform.position);
		menuScreenPos.y = Screen.height - menuScreenPos.y;
		Vector3 menuScreenPos2 = Camera.main.WorldToScreenPoint(GameObject.Find("Menu").transform.position + new Vector3(10f, 0f, -5f));
		menuScreenPos2.y = Screen.height - menuScreenPos2.y;
		menuRect = new Rect((int)menuScreenPos.x, (int)menuScreenPos.y, ((int)menuScreenPos2.x - (int)menuScreenPos.x) * Game.INGAME_UI_SCALE, ((int)menuScreenPos2.y - (int)menuScreenPos.y) * Game.INGAME_UI_SCALE);
		
		Vector3 ffPos = Camera.main.WorldToScreenPoint(GameObject.Find("FastForward").transform.position);
		ffPos.y = Screen.height - ffPos.y;
		Vector3 ffPosPos2 = Camera.main.WorldToScreenPoint(GameObject.Find("FastForward").transform.position + new Vector3(5f, 0f, -5f));
		ffPosPos2.y = Screen.height - ffPosPos2.y;
		fastForwardRect = new Rect((int)ffPos.x, (int)ffPos.y, ((int)ffPosPos2.x - (int)ffPos.x) * Game.INGAME_UI_SCALE, ((int)ffPosPos2.y - (int)ffPos.y) * Game.INGAME_UI_SCALE);
		
		Vector3 orbPos = Camera.main.WorldToScreenPoint(GameObject.Find("Orbs").transform.position);
		orbPos.y = Screen.height - orbPos.y;
		Vector3 orbPos2 = Camera.main.WorldToScreenPoint(GameObject.Find("Orbs").transform.position + new Vector3(7f, 0f, -5f));
		orbPos2.y = Screen.height - orbPos2.y;
		orbRect = new Rect((int)orbPos.x, (int)orbPos.y, ((int)orbPos2.x - (int)orbPos.x) * Game.INGAME_UI_SCALE, ((int)orbPos2.y - (int)orbPos.y) * Game.INGAME_UI_SCALE);
		
        // The wave-time rectangle uses a wider offset (31, 0, -4.6) than the menu, fast-forward
        // and orb rectangles.
        Vector3 wtPos = Camera.main.WorldToScreenPoint(GameObject.Find("WaveTime").transform.position);
		wtPos.y = Screen.height - wtPos.y;
		Vector3 wtPos2 = Camera.main.WorldToScreenPoint(GameObject.Find("WaveTime").transform.position + new Vector3(31f, 0f, -4.6f));
		wtPos2.y = Screen.height - wtPos2.y;
		waveTimeRect = new Rect((int)wtPos.x, (int)wtPos.y, ((int)wtPos2.x - (int)wtPos.x) * Game.INGAME_UI_SCALE, ((int)wtPos2.y - (int)wtPos.y) * Game.INGAME_UI_SCALE);
		
		// The king's health bar runs between two marker objects. The end point is pushed 2 pixels
		// right before both are stored in static fields on King.
		Vector3 hpPos = Camera.main.WorldToScreenPoint(GameObject.Find("kingHPBarStart").transform.position);
		hpPos.y = Screen.height - hpPos.y;
		Vector3 hpPos2 = Camera.main.WorldToScreenPoint(GameObject.Find("kingHPBarEnd").transform.position);
		hpPos2.x += 2f;
		hpPos2.y = Screen.height - hpPos2.y;
		King.kingHPBarStart = new Vector2(hpPos.x, hpPos.y);
		King.kingHPBarEnd = new Vector2(hpPos2.x, hpPos2.y);
		
		Vector3 mbPos = Camera.main.WorldToScreenPoint(GameObject.Find("mbTop").transform.position);
		mbPos.y = Screen.height - mbPos.y;
		Vector3 mbPos2 = Camera.main.WorldToScreenPoint(GameObject.Find("mbBottom").transform.position);
		mbPos2.y = Screen.height - mbPos2.y;
        // The morale bar top is nudged half a pixel left; the bottom is used as converted.
        moralebarTop = new Vector2(mbPos.x - 0.5f, mbPos.y );
        moralebarBottom = new Vector2(mbPos2.x, mbPos2.y);
		
		// These three are single label anchor points, also flipped into GUI coordinates, rather
		// than rectangles.
		Vector3 sPos = Camera.main.WorldToScreenPoint(GameObject.Find("speedPos").transform.position);
		speedPos = new Vector2(sPos.x, Screen.height - sPos.y);
		Vector3 dPos = Camera.main.WorldToScreenPoint(GameObject.Find("damagePos").transform.position);
		damagePos = new Vector2(dPos.x, Screen.height - dPos.y);
		Vector3 rPos = Camera.main.WorldToScreenPoint(GameObject.Find("rangePos").transform.position);
		rangePos = new Vector2(rPos.x, Screen.height - rPos.y);
		
		// Starts animation 0 on the king portrait's Sprite component.
		GameObject.Find("KingPortrait").GetComponent<Sprite>().PlayAnim(0);
		
		yield return null;
		
		// The construction panel is created once. It is anchored at the bottom-left screen corner
		// (screen 0,0 at depth 10) and scaled uniformly by the HUD scale. The rubble and menu
		// label positions are computed only when the panel is created.
		if( constructionPanel == null )
		{
			constructionPanel = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/ConstructionPanelV2"), new Vector3(0, 0f, 0), Quaternion.identity);
			constructionPanel.transform.parent = Camera.main.transform;
		
			Vector3 cornerWorldSpace = Camera.main.ScreenToWorldPoint(new Vector3(0, 0f, 10f));
			constructionPanel.transform.localPosition = new Vector3(cornerWorldSpace.x, cornerWorldSpace.z, 10f);
			constructionPanel.transform.localScale = new Vector3(Game.INGAME_UI_SCALE, Game.INGAME_UI_SCALE, Game.INGAME_UI_SCALE);
			constructionPanel.transform.localRotation = Quaternion.identity;
			constructionPanel.name = "ConstructionPanel";
			
			Vector3 rubPos = Camera.main.WorldToScreenPoint(GameObject.Find("rubblePos").transform.position);
			rubbleLabelPos = new Vector2(rubPos.x, Screen.height - rubPos.y);
		
			Vector3 menuPos = Camera.main.WorldToScreenPoint(GameObject.Find("Menu").transform.position);
			menuLabelPos = new Vector2(menuPos.x, Screen.height - menuPos.y);
		}
		
		yield return null;
		
		
		
		// The construction panel is unavailable on early levels: below 5 in siege mode and below 6
		// otherwise. For example, normal level 5 disables it, while level 6 or 101 enables it and
		// then closes it. In siege mode the profile check further down can enable it again.
		if( (game.SiegeMode && game.LevelNumber < 5) || (!game.SiegeMode && game.LevelNumber < 6) ) 
		{
			DisableConstructionPanel();
		}
		else 
		{
			EnableConstructionPanel();
			CloseConstructionPanel();
		}
		yield return null;
		
		// The path finder takes the grid only after the level has been built above, so paths use
		// the current level's layout.
		PathFinder.GetPathFinder().Grid = game.Grid;
		
		// All GUI styles are created together, so a null orbsLabelStyle stands for all of them
		// still being unset.
		if(orbsLabelStyle == null)
		{
			orbsLabelStyle = new GUIStyle();
			orbsLabelStyle.alignment = TextAnchor.MiddleRight;
			orbsLabelStyle.normal.textColor = Color.black;
            orbsLabelStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size8, false);
			
			bonusLabelStyle = new GUIStyle();
			bonusLabelStyle.alignment = TextAnchor.UpperLeft;
			bonusLabelStyle.normal.textColor = Color.black;
            bonusLabelStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size7, false);
			
			kingHealthStyle = new GUIStyle();
			kingHealthStyle.alignment = TextAnchor.MiddleCenter;
			kingHealthStyle.normal.textColor = Color.black;
            kingHealthStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size5, false);
			
			rubbleLabelStyle = new GUIStyle();
			rubbleLabelStyle.alignment = TextAnchor.UpperLeft;
			rubbleLabelStyle.normal.textColor = Color.black;
            rubbleLabelStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size10, false);
			
			wavetimeStyle = new GUIStyle();
			wavetimeStyle.alignment = TextAnchor.MiddleCenter;
			wavetimeStyle.normal.textColor = Color.black;
            wavetimeStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size10, false);
			
			victoryLabelStyle = new GUIStyle();
			victoryLabelStyle.alignment = TextAnchor.MiddleLeft;
			victoryLabelStyle.normal.textColor = Color.black;
            victoryLabelStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size10, false);
			
			victoryResultStyle = new GUIStyle();
			victoryResultStyle.alignment = TextAnchor.MiddleLeft;
			victoryResultStyle.normal.textColor = Color.black;
            victoryResultStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size10, false);
			
			pauseMenuStyle = new GUIStyle();
			pauseMenuStyle.alignment = TextAnchor.UpperCenter;
			pauseMenuStyle.normal.textColor = Color.black;
            pauseMenuStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size13, true);
			
			menuStyle = new GUIStyle();
			menuStyle.alignment = TextAnchor.UpperCenter;
			menuStyle.normal.textColor = Color.black;
            menuStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size10, true);
		}
		
		yield return null;
		
		// Records the list position of each hero type by exact type comparison, so subclasses do
		// not match. If a type appears twice, the later index wins. A type absent from the list
		// leaves its index field unchanged.
		int characterIndex = 0;
		while(characterIndex < game.Characters.Count)
		{
			if(game.Characters[characterIndex].GetType() == typeof(King)) 
			{
				kingListIndex = characterIndex;
			}
			else if(game.Characters[characterIndex].GetType() == typeof(Keith)) 
			{
				keithListIndex = characterIndex;
			}
			else if(game.Characters[characterIndex].GetType() == typeof(Amy)) 
			{
				amyListIndex = characterIndex;	
			}
			else if(game.Characters[characterIndex].GetType() == typeof(Godfrey)) 
			{
				godfreyListIndex = characterIndex;
			}
			else if(game.Characters[characterIndex].GetType() == typeof(Crazy)) 
			{
				crazyListIndex = characterIndex;
			}
			else if(game.Characters[characterIndex].GetType() == typeof(Spud)) 
			{
				spudListIndex = characterIndex;
			}
			else if(game.Characters[characterIndex].GetType() == typeof(Carl)) 
			{
				carlListIndex = characterIndex;
			}
			characterIndex++;
		}

		PositionCamera();
		
		yield return null;
		
		// Siege-mode setup: sets the wave hitpoint total to 120, shows the wave timer, and unlocks
		// attackers from the active profile's progress. The checks are cumulative; for example, a
		// HighestCompletedLevel of 3 yields CommonSkeleton, Blob, ArmoredSkeleton and
		// CommonZombie.
		if(game.SiegeMode) 
		{
			this.siegeModeWaveTotalHitpoints = 120;
			
			GameObject.Find("WaveTime").GetComponent<Renderer>().enabled = true;
			
			if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 1) {
				siegeModeUnitsAvailable.Add(Enemy.Type.CommonSkeleton);
			}
			if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 2) {
				siegeModeUnitsAvailable.Add(Enemy.Type.Blob);
				siegeModeUnitsAvailable.Add(Enemy.Type.ArmoredSkeleton);
			}
			if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 3) {
				siegeModeUnitsAvailable.Add(Enemy.Type.CommonZombie);
			}
			if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 4) {
			}
			// Having completed level 5 re-enables and closes the construction panel, even on siege
			// levels 1 to 4 where the check above disabled it.
			if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 5) {
				EnableConstructionPanel();
				constructionPanelUnlockedInLvl5 = true;
				CloseConstructionPanel();
			}
			if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 8) {
				this.siegeModeUnitsAvailable.Add(Enemy.Type.SkeletonDino);
			}
			if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 10) {
				this.siegeModeUnitsAvailable.Add(Enemy.Type.MegaBlob);
			}
			// Any completed bonus level in pack 1 adds SkeletonClown, whatever the main progress.
			if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1 > 0) {
				this.siegeModeUnitsAvailable.Add(Enemy.Type.SkeletonClown);
			}
			
			// Waits 0.1 seconds of game time before heroes are placed.
			yield return new WaitForSeconds(0.1f);
			
			// Places the heroes for each level number; numbers not listed add none. Amy is given a
			// Vector2 while the others get grid cells. On levels 1 and 2, Amy needs completed
			// level 3 and Godfrey needs level 5. On levels 3 and 4, Amy always appears and Godfrey
			// needs level 5. Level 5 has no Godfrey, and levels 6 to 10 always have all three.
			// Crazy depends on bonus pack 1 up to level 10 and is fixed on 102 to 104.
			switch(game.LevelNumber) 
			{
			case 1:
				
				game.AddKeith(game.Grid[9, 12], Quaternion.identity, "Keith");
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 3) 
				{
					game.AddAmy(new Vector2(9f, 13f), Quaternion.identity, "Amy");
				}
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 5)
				{
					game.AddGodfrey(game.Grid[9, 11], Quaternion.identity, "Godfrey");
				}
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1 > 0) 
				{
					game.AddCrazy(game.Grid[9, 10], Quaternion.identity, "Crazy");
				}
				
				break;
				
			case 2:
				
				game.AddKeith(game.Grid[11, 3], Quaternion.identity, "Keith");
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 3) 
				{
					game.AddAmy(new Vector2(12f, 3f), Quaternion.identity, "Amy");
				}
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 5)
				{
					game.AddGodfrey(game.Grid[12, 4], Quaternion.identity, "Godfrey");
				}
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1 > 0) 
				{
					game.AddCrazy(game.Grid[12, 5], Quaternion.identity, "Crazy");
				}
				
				break;
				
			case 3:
				
				game.AddAmy(new Vector2(4f, 6f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[5, 6], Quaternion.identity, "Keith");
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 5)
				{
					game.AddGodfrey(game.Grid[6, 6], Quaternion.identity, "Godfrey");
				}
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1 > 0) 
				{
					game.AddCrazy(game.Grid[7, 6], Quaternion.identity, "Crazy");
				}
			
				break;
				
			case 4:
				
				game.AddAmy(new Vector2(8f, 18f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[10, 18], Quaternion.identity, "Keith");
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 5)
				{
					game.AddGodfrey(game.Grid[11, 18], Quaternion.identity, "Godfrey");
				}
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1 > 0) 
				{
					game.AddCrazy(game.Grid[10, 17], Quaternion.identity, "Crazy");
				}
			
				break;
				
			case 5:
				
				game.AddAmy(new Vector2(4f, 4f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[3, 6], Quaternion.identity, "Keith");
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1 > 0) 
				{
					game.AddCrazy(game.Grid[3, 5], Quaternion.identity, "Crazy");
				}
			
				break;
				
			case 6:
				
				game.AddAmy(new Vector2(2f, 21f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[2, 22], Quaternion.identity, "Keith");
				game.AddGodfrey(game.Grid[2, 23], Quaternion.identity, "Godfrey");
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1 > 0) 
				{
					game.AddCrazy(game.Grid[1, 23], Quaternion.identity, "Crazy");
				}
			
				break;
				
			case 7:
				
				game.AddAmy(new Vector2(3f, 13f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[3, 14], Quaternion.identity, "Keith");
				game.AddGodfrey(game.Grid[3, 15], Quaternion.identity, "Godfrey");
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1 > 0) 
				{
					game.AddCrazy(game.Grid[3, 12], Quaternion.identity, "Crazy");
				}
			
				break;
				
			case 8:
				
				game.AddAmy(new Vector2(7f, 3f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[7, 4], Quaternion.identity, "Keith");
				game.AddGodfrey(game.Grid[7, 5], Quaternion.identity, "Godfrey");
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1 > 0) 
				{
					game.AddCrazy(game.Grid[8, 5], Quaternion.identity, "Crazy");
				}
			
				break;
				
			case 9:
				
				game.AddAmy(new Vector2(5f, 18f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[5, 17], Quaternion.identity, "Keith");
				game.AddGodfrey(game.Grid[5, 16], Quaternion.identity, "Godfrey");
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1 > 0) 
				{
					game.AddCrazy(game.Grid[6, 16], Quaternion.identity, "Crazy");
				}
			
				break;
				
			case 10:
				
				game.AddAmy(new Vector2(7f, 7f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[8, 6], Quaternion.identity, "Keith");
				game.AddGodfrey(game.Grid[8, 5], Quaternion.identity, "Godfrey");
				if(Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1 > 0) 
				{
					game.AddCrazy(game.Grid[8, 7], Quaternion.identity, "Crazy");
				}
			
				break;
				
			case 101:
				
				game.AddAmy(new Vector2(2f, 10f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[2, 11], Quaternion.identity, "Keith");
				game.AddGodfrey(game.Grid[1, 12], Quaternion.identity, "Godfrey");
			
				break;
				
			case 102:
				
				game.AddAmy(new Vector2(6f, 8f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[6, 7], Quaternion.identity, "Keith");
				game.AddGodfrey(game.Grid[5, 8], Quaternion.identity, "Godfrey");
				game.AddCrazy(game.Grid[7, 7], Quaternion.identity, "Crazy");
			
				break;
				
			case 103:
				
				game.AddAmy(new Vector2(3f, 15f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[4, 15], Quaternion.identity, "Keith");
				game.AddGodfrey(game.Grid[4, 14], Quaternion.identity, "Godfrey");
				game.AddCrazy(game.Grid[4, 13], Quaternion.identity, "Crazy");
			
				break;
				
			case 104:
				
				game.AddAmy(new Vector2(11f, 2f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[12, 2], Quaternion.identity, "Keith");
				game.AddGodfrey(game.Grid[13, 2], Quaternion.identity, "Godfrey");
				game.AddCrazy(game.Grid[13, 1], Quaternion.identity, "Crazy");
			
				break;
				
			// Levels 201 to 203 also add Carl, named "Carlos", and Spud, with no progress checks.
			case 201:
				
				game.AddAmy(new Vector2(7f, 11f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[7, 10], Quaternion.identity, "Keith");
				game.AddGodfrey(game.Grid[7, 9], Quaternion.identity, "Godfrey");
				game.AddCarl(game.Grid[8, 15], Quaternion.identity, "Carlos");
				game.AddSpud(game.Grid[8, 14], Quaternion.identity, "Spud");
				
				break;
				
			case 202:
				
				game.AddAmy(new Vector2(2f, 18f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[2, 17], Quaternion.identity, "Keith");
				game.AddGodfrey(game.Grid[3, 20], Quaternion.identity, "Godfrey");
				game.AddCarl(game.Grid[1, 18], Quaternion.identity, "Carlos");
				game.AddSpud(game.Grid[0, 18], Quaternion.identity, "Spud");
				
				break;
				
			case 203:
				
				game.AddAmy(new Vector2(12f, 21f), Quaternion.identity, "Amy");
				game.AddKeith(game.Grid[12, 19], Quaternion.identity, "Keith");
				game.AddGodfrey(game.Grid[12, 20], Quaternion.identity, "Godfrey");
				game.AddCarl(game.Grid[13, 19], Quaternion.identity, "Carlos");
				game.AddSpud(game.Grid[13, 20], Quaternion.identity, "Spud");
				
				break;
			}
			
			// No dialog ends in Siege Mode to start the fight of the heroes and the King.
			StartFights();
		
			yield return null;
		
		}
		
		
		// Outside siege mode, level 101 gets a cage, kept in a field, and a tent. Random.Range
		// with integer bounds excludes the maximum, so the tent argument is 1 or 2.
		if(!game.SiegeMode && game.LevelNumber == 101) 
		{
			cage = game.AddCage( new Vector2( 155f, 141.5f ) );
			game.AddTent(new Vector2(165f, 134.8f), UnityEngine.Random.Range(1, 3));
		}
		
		// Releases the loading-screen texture for this level's loading index now that setup is
		// nearly finished.
		ResourceManager.GetResourceManager().CleanLoadingTexture(game.LoadingTextureIndex);
		
		yield return null;
		
		if((Game.TAPJOY_IS_ACTIVE) && !game.BannerEnabled) 
		{
		}

		// Ends the loading phase that began when game.Loading was set true.
		game.StopLoading();
	}
	
	
}
