/*
 * Runs one frame of a level and decides, step by step, how much of the level may move. The pulser,
 * hand system and level-state timer always tick first. Then come the actions when a hint message
 * ends, the victory or defeat screen, and the actions when a dialog ends. After those come the
 * scripted actions of each campaign level and enemy waves. Each character is then updated in turn,
 * followed by its special abilities, the skeleton bombs, grid editing, picking target tiles,
 * gates, the camera, the pause menu, fast-forward and the construction button. The steps share
 * LevelState fields such as constructionMode, victory, defeated, paused, the cached list indices
 * of each hero and the three target-selection flags. Early returns split the frame: nothing below
 * runs while a message shows, after the final screen, while a dialog is open, or once a hero
 * starts waiting for a target tile.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class LevelState : GameState
{
    /// <summary>
    /// Uses Time.deltaTime throughout, so every timer here grows by the time since the last call.
    /// The order of the checks matters: each early return cuts off everything below it, including
    /// the record of the last touch position at the end.
    /// </summary>
    public override void Update()
    {
        // These two updates come before any return, so pulsing effects and the hand system keep
        // running during messages, dialogs and the final screen.
        pulser.Update();
        HandSystem.GetHandSystem().Update();
        
        // The timer also runs while a message is showing, because the return for messages comes
        // later.
        if (levelStateTimerEnabled)
        {
            levelStateTimer += Time.deltaTime;
        }

        // This runs on every frame where the message system reports Ended. It restores the in-game
        // UI and the construction panel, and opens or closes the panel to match the current
        // constructionMode.
        if (MessageSystem.GetMessageSystem().Ended())
        {  
            EnableInGameUI();
            EnableConstructionPanel();
            
            if (constructionMode) OpenConstructionPanel();
            else                  CloseConstructionPanel();
            
            // The hand system stops and the scene unfreezes before the fights restart, so the
            // heroes resume from an unfrozen state.
            HandSystem.GetHandSystem().Stop();
            UnFreezeTheScene(false);

            // The heroes and the King fight again once the hints are read, as after a dialog.
            StartFights();
            
            // The banner is switched back on through a coroutine after a one-second delay, only
            // when Tapjoy is active.
            if (Game.TAPJOY_IS_ACTIVE) 
                game.StartCoroutine(game.EnableBannerWithDelay(1.0f));    
        }
        
        // While a message is up, nothing below runs this frame: no level time, no characters and
        // no input.
        if (MessageSystem.GetMessageSystem().isShowing())
            return;

        // This is the final screen for victory or defeat. The block always ends with the return
        // below, so the rest of the level stops updating once the level is decided.
        if (victory || defeated)
        {
            // Both timers count up from the moment the level ends. waitTimeBeforeFinalScreen keeps
            // taps from doing anything until 1.2 seconds have passed.
            finalScreenTime += Time.deltaTime;
            waitTimeBeforeFinalScreen += Time.deltaTime;

            // A comic page exists only after the level 3, 202 or 203 branches below have created
            // one. When its Update reports Done, the game moves to the world map.
            if (comicPage != null)
            {
                ComicPage.State state = comicPage.Update();
            
                switch (state)
                {
                    case ComicPage.State.Done:
                        game.ChangeState(Game.State.WorldMapState);
                        break;
                }
            }

            // The buttons are tested in a fixed order: free orbs, featured app, shop, restart
            // (only on defeat), then continue. Only the first rectangle that contains the tap
            // acts.
            if (Input.GetMouseButtonUp(0) && waitTimeBeforeFinalScreen > 1.2f)
            {
                // hasStarted marks that the player chose to leave the level. The restart branch
                // never sets it, because Restart handles that path by itself.
                bool hasStarted = false;

                // The free-orbs and featured-app buttons respond only when Tapjoy is active. If
                // Tapjoy is off, a tap on them falls through to the later rectangles.
                if (getFreeOrbsBtnRect.Contains(Game.InvertedScreenPosition()) && Game.TAPJOY_IS_ACTIVE)
                {
                    TapjoyAndroid.showOffers();
                    hasStarted = true;
                }
                else if (featuredAppBtnRect.Contains(Game.InvertedScreenPosition()) && Game.TAPJOY_IS_ACTIVE)
                {
                    game.OpenFeaturedApp();
                    hasStarted = true;
                }
                else if (shopBtnRect.Contains(Game.InvertedScreenPosition()))
                {
                    hasStarted = true;
                    // The shop is not opened here. The flag is set on the game, and the level is
                    // then left the same way as with continue.
                    game.OpenShopAfterLevel = true;
                }
                else if (defeated && restartBtnRect.Contains(Game.InvertedScreenPosition()))
                {
                    // Save Siege Mode Progress  
                    if (game.SiegeMode) {
                        // In siege mode the level data is saved before restarting, so progress is
                        // kept across the restart.
                        SaveLevelData();
                    }
                    
                    Restart();
                }
                else if (continueBtnRect.Contains(Game.InvertedScreenPosition()))
                {
                    hasStarted = true;
                }

                if (hasStarted)
                {
                    // On a victory the profile's progress is updated before leaving, whichever of
                    // the exit buttons was pressed.
                    if (victory)
                    {
                        // Advance to next level
                        Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].LastCompletedLevel = game.LevelNumber;

                        // The highest completed level only rises, and only for levels up to
                        // TOTAL_AMOUNT_LEVELS. For example, with 4 stored, winning level 5 stores
                        // 5, while replaying level 2 leaves 4.
                        if (           Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel            < game.LevelNumber && game.LevelNumber <= Game.TOTAL_AMOUNT_LEVELS) {
                            Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel                     = game.LevelNumber; }
                        
                        // Bonus pack 1 covers levels 101 to 104, because the number must be above
                        // 100 and below 105. The value is raised only when it exceeds the stored
                        // one.
                        if (           Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1  < game.LevelNumber && game.LevelNumber > 100 && 
                                       game.LevelNumber < 105) {
                            Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1           = game.LevelNumber; }
                        
                        // Bonus pack 2 takes any level number above 200, and again only rises.
                        if (           Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack2  < game.LevelNumber && game.LevelNumber > 200) {
                            Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack2           = game.LevelNumber; }

                        // Levels 3, 202 and 203 show a comic page (numbers 3, 7 and 8) instead of
                        // changing state. Each one clears the victory flag through
                        // SetVictory(false) and sets the time scale back to 1, undoing any pause
                        // or double speed.
                        if (game.LevelNumber == 3)
                        {
                            SetVictory(false);
                            Time.timeScale = 1;
                            comicPage = new ComicPage(3, ComicPage.Type.Continue);
                        }
                        else if (game.LevelNumber == 202)
                        {
                            SetVictory(false);
                            Time.timeScale = 1;
                            comicPage = new ComicPage(7, ComicPage.Type.Continue);
                        }
                        else if (game.LevelNumber == 203)
                        {
                            SetVictory(false);
                            Time.timeScale = 1;
                            comicPage = new ComicPage(8, ComicPage.Type.Continue);
                        }
                        else
                        {
                            // Level 1 with defeated set goes back to the main menu. Every other
                            // case goes to the world map.
                            if (game.LevelNumber == 1 && defeated)
                            {
                                game.ChangeState(Game.State.MainMenuState);
                            }
                            else
                            {
                                game.ChangeState(Game.State.WorldMapState);
                            }
                        }
                    }
                    else
                    {
                        // Leaving after a defeat follows the same rule: level 1 returns to the
                        // main menu, and any other level returns to the world map.
                        if (game.LevelNumber == 1 && defeated)
                        {
                            game.ChangeState(Game.State.MainMenuState);
                        }
                        else
                        {
                            game.ChangeState(Game.State.WorldMapState);
                        }
                    }
                }
            }

            return;
        }
        
        // This runs on frames where the dialog system reports Ended. It restarts the search for
        // opponents and sets the scene up again for the current mode.
        if (game.DialogSystem.Ended())
        {
            if (Game.TAPJOY_IS_ACTIVE) 
                game.StartCoroutine(game.EnableBannerWithDelay(1.0f));
            
            // The BaseType test matches only classes that derive directly from Hero, and King is
            // matched by its exact type. Each match gets its own coroutine to find its nearest
            // opponent.
            for (int i = 0 ; i < game.Characters.Count ; ++i)
            {
                if (game.Characters[i].GetType().BaseType == typeof(Hero) || 
                    game.Characters[i].GetType() == typeof(King))
                {
                    game.StartCoroutine(FindNearestOpponentForHero(game.Characters[i]));
                }
            }

            // The construction panel is touched only above level 5. In building mode the in-game
            // UI is hidden and the scene frozen; otherwise the UI returns and the scene unfreezes
            // with true.
            if (constructionMode == true)
            {
                if (game.LevelNumber > 5)
                {
                    EnableConstructionPanel();
                    OpenConstructionPanel();
                }  
                
                DisableInGameUI();

                FreezeTheScene(false);
            }
            else if (constructionMode == false)
            {
                if (game.LevelNumber > 5)
                {
                    EnableConstructionPanel();
                    CloseConstructionPanel();
                }

                EnableInGameUI();
                UnFreezeTheScene(true);
            }
        }

        // The helicopter moves only while helicopterCanMove is set.
        if (helicopterCanMove)
        {
            UpdateHelicopter();
        }

        // Scripted level actions run only in campaign mode. Level numbers not listed, such as 11
        // or 105, have none.
        if (game.SiegeMode == false)
        {
            switch (game.LevelNumber)
            {
                case 1:
                    Level1Actions();
                    break;
                case 2:
                    Level2Actions();
                    break;
                case 3:
                    Level3Actions();
                    break;
                case 4:
                    Level4Actions();
                    break;
                case 5:
                    Level5Actions();
                    break;
                case 6:
                    Level6Actions();
                    break;
                case 7:
                    Level7Actions();
                    break;
                case 8:
                    Level8Actions();
                    break;
                case 9:
                    Level9Actions();
                    break;
                case 10:
                    Level10Actions();
                    break;
                case 101:
                    Pack1Level1Actions();
                    break;
                case 102:
                    Pack1Level2Actions();
                    break;
                case 103:
                    Pack1Level3Actions();
                    break;
                case 104:
                    Pack1Level4Actions();
                    break;
                case 201:
                    Pack2Level1Actions();
                    break;
                case 202:
                    Pack2Level2Actions();
                    break;
                case 203:
                    // On level 203, once levelTime is over 10 seconds and no LordAntagonist has
                    // been found (index still -1), the scripted actions stop and victory waits for
                    // enemyAmount to reach 0. enemyAmount here is the count from the previous
                    // frame, because it is rebuilt further down.
                    if (levelTime > 10.0f && lordAntagonistIndex == -1)
                    {
                        // check if all enemies are dead to complete the level
                        if (enemyAmount == 0)
                        {
                            SetVictory(true);
                        }
                    }
                    else
                    {
                        Pack2Level3Actions();
                    }
                    break;
            }
        }

        // While a dialog is open or the level is decided, the frame stops here. No level time,
        // waves, character updates or input are processed.
        if (game.DialogSystem.IsOpen()  || victory || defeated)
        {
            return;
        }

        // The dialog is already known to be closed at this point, so this only clears the flag.
        if (game.DialogSystem.IsOpen() == false && ReadyToFindNewOpponentsAfterDialog)
        {
            ReadyToFindNewOpponentsAfterDialog = false;
        }

        // The countdown is held between 0 and 20 seconds. For example, 0.3 with a deltaTime of 0.5
        // becomes -0.2 and is clamped to 0.
        waitTimeBeforeHeroShoutInside =  Mathf.Clamp(waitTimeBeforeHeroShoutInside -= Time.deltaTime, 0.0f, 20.0f);

        // First Wave Delay
        if (blueCloud == null && !constructionMode)
        {
            // Level time grows only once the blue cloud is gone and building mode is off. The
            // level 203 check above depends on this value.
            levelTime += Time.deltaTime;
        }

        // Siege Craft Mode -- Endless Waves of Enemies
        if (game.SiegeMode) {
            // A siege-mode wave or a campaign wave is started each frame, depending on the mode.
            StartSiegeModeWave();
        }
        // Campaign Mode New Waves
        else {
            StartNextEnemyWave();
        }

        // The count is rebuilt from zero every frame outside building mode. In building mode the
        // loop breaks on its first pass, so enemyAmount keeps the last count, which the level 203
        // check above reads.
        if (!constructionMode) enemyAmount = 0;
        
        // Inside one pass, each character goes through these steps in order: enemy count, stomp
        // and mage specials, stun, Update, handling of a newly reached tile, then bookkeeping for
        // that type. A return inside the Amy, Godfrey or Carl branches skips the characters after
        // it and the rest of the frame.
        for (int i = 0 ; i < game.Characters.Count ; ++i)
        {
            if (constructionMode) break;
            
            // Count enemeies
            if (game.Characters[i].GetType().BaseType == typeof(Enemy))
            {
                // Only classes that derive directly from Enemy are counted.
                enemyAmount++;
            }

            // Special attacks
            if (game.Characters[i].GetType() == typeof(GiantGiant))
            {
                GiantGiant gg = (GiantGiant)game.Characters[i];

                // A GiantGiant stomp stuns each Hero subclass and the King within 22 units for 5
                // seconds. The check compares squared distance against 22 squared (484) to avoid a
                // square root, and CanStun is cleared so one stomp stuns only once.
                if (gg.CanStun && gg.Frozen == false)
                {
                    float area = Mathf.Pow(22.0f, 2.0f);

                    foreach (Character character in game.Characters)
                    {
                        if (character.GetType().BaseType == typeof(Hero) || 
                            character.GetType() == typeof(King))
                        {
                            if ((character.Position2D - gg.Position2D).sqrMagnitude < area)
                            {
                                character.Stun(5.0f);
                            }
                        }
                    }

                    gg.CanStun = false;
                }

                // The stomp particle appears at the giant's previous position at height 1.5.
                // Random.Range(0, 4) on integers returns 0 to 3, so only values 0 and 1 play a
                // step sound; 2 and 3 play nothing.
                if (gg.pendingParticle && gg.Frozen == false)
                {
                    Instantiate(stompParticle, Game.GetMapPosition(gg.previousPosition, 1.5f), Quaternion.identity);
                    gg.pendingParticle = false;

                    switch (UnityEngine.Random.Range(0, 4))
                    {
                        case 0:
                            game.SoundManager_.PlaySoundClip("Audio/step1", game.gameObject, false);
                            break;
                        case 1:
                            game.SoundManager_.PlaySoundClip("Audio/step2", game.gameObject, false);
                            break;
                    }
                }
            }

            if (game.Characters[i].GetType() == typeof(Cyclops))
            {
                Cyclops cyc = (Cyclops)game.Characters[i];

                // The Cyclops works like the giant but reaches 25 units (625 squared) and stuns
                // for 3 seconds.
                if (cyc.CanStun && cyc.Frozen == false)
                {
                    float area = Mathf.Pow(25.0f, 2.0f);

                    foreach (Character character in game.Characters)
                    {
                        if (character.GetType().BaseType == typeof(Hero) || 
                            character.GetType() == typeof(King))
                        {
                            if ((character.Position2D - cyc.Position2D).sqrMagnitude < area)
                            {
                                character.Stun(3.0f);
                            }
                        }
                    }

                    cyc.CanStun = false;
                }

                if (cyc.pendingParticle && cyc.Frozen == false)
                {
                    // The Cyclops particle uses a map height of 0.013 instead of the giant's 1.5.
                    // The sound rule is the same: only two of the four random values play a step.
                    Instantiate(stompParticle, Game.GetMapPosition(cyc.previousPosition, 0.013f), Quaternion.identity);
                    cyc.pendingParticle = false;

                    switch (UnityEngine.Random.Range(0, 4))
                    {
                        case 0:
                            game.SoundManager_.PlaySoundClip("Audio/step1", game.gameObject, false);
                            break;
                        case 1:
                            game.SoundManager_.PlaySoundClip("Audio/step2", game.gameObject, false);
                            break;
                    }
                }
            }

            if (game.Characters[i].GetType() == typeof(MageSkeleton))
            {
                // An AOEHeal mage acts only while it stands on a tile and is not stunned.
                if (((MageSkeleton)game.Characters[i]).type == MageSkeleton.Type.AOEHeal) 
                {
                    if (game.Characters[i].CurrentTile != null && game.Characters[i].StunnedTime <= 0.0f) 
                    {
                        MageSkeleton ms = (MageSkeleton)game.Characters[i];
                        
                        // Time.time is scaled game time, so the interval stretches when paused and
                        // halves under double speed. The effect is spawned at height 10 and
                        // parented to the mage so it follows it.
                        if (Time.time > ms.LastSpecialTime + MageSkeleton.SPECIAL_INTERVAL && !game.DialogSystem.IsOpen() && !constructionMode && !ms.Frozen) {
                            ms.LastSpecialTime = Time.time;
                            ms.SpecialActive = true;
                            
                            GameObject healEff = (GameObject)Instantiate(healingEffect, 
                                                                         new Vector3(ms.Position2D.x, 10.0f, ms.Position2D.y), 
                                                                         Quaternion.identity);

                            healEff.transform.parent = ms.GameObject_.transform;
                        }
                        
                        // Healing happens when both SpecialActive and EffectOthers are set.
                        // Clearing EffectOthers afterwards limits it to one heal each time that
                        // flag is raised.
                        if (ms.SpecialActive && ms.EffectOthers) {
                            foreach (Character character in game.Characters)
                            {
                                if (character.GetType() == typeof(CommonSkeleton) || 
                                    character.GetType() == typeof(BomberSkeleton) || 
                                    character.GetType() == typeof(ArmoredSkeleton) || 
                                    character.GetType() == typeof(SkeletonClown) ||
                                    character.GetType() == typeof(SkeletonDino)) {
                                    
                                    // The skeleton types listed here are healed only while chasing
                                    // the King, and the loop checks no distance. The heal is half
                                    // of StartHitPoints by integer division, capped at the start
                                    // value. For example, with a start of 41 the heal is 20: 10
                                    // becomes 30, and 35 becomes 55, which is clamped to 41.
                                    if (((Enemy)character).State_ == Enemy.State.ChasingKing &&  
                                        game.Characters[i] != character)
                                    {
                                        // Heal Enemies withing Range
                                        int hitPoints       = ((Enemy)character).StartHitPoints;
                                        int healingAmount   = hitPoints / 2;
                                        ((Enemy)character).HitPoints += healingAmount;
                                        ((Enemy)character).HitPoints = Mathf.Clamp(((Enemy)character).HitPoints, 0, hitPoints);
                                    }
                                }
                            }
                            
                            ms.EffectOthers = false;
                        }
                    }
                }
                else if (((MageSkeleton)game.Characters[i]).type == MageSkeleton.Type.SpeedBoost)
                {
                    // The SpeedBoost mage uses the same tile, stun and interval checks as the
                    // healer, and also plays its Special1 animation.
                    if (game.Characters[i].CurrentTile != null && game.Characters[i].StunnedTime <= 0.0f) {
                        MageSkeleton ms = (MageSkeleton)game.Characters[i];
                        
                        if (Time.time > ms.LastSpecialTime + MageSkeleton.SPECIAL_INTERVAL && !game.DialogSystem.IsOpen() && !constructionMode && !ms.Frozen) {
                            ms.ChangeAnimation(Character.AnimationType.Special1);
                            ms.LastSpecialTime = Time.time;
                            ms.SpecialActive = true;
                            
                            GameObject speedEff = (GameObject)Instantiate(speedEffect, 
                                                                         new Vector3(ms.Position2D.x, 10.0f, ms.Position2D.y), 
                                                                         Quaternion.identity);

                            speedEff.transform.parent = ms.GameObject_.transform;
                        }
                        
                        if (ms.SpecialActive && ms.EffectOthers) {
                            foreach (Character character in game.Characters)
                            {
                                if (character.GetType() == typeof(CommonSkeleton) || 
                                    character.GetType() == typeof(BomberSkeleton) || 
                                    character.GetType() == typeof(ArmoredSkeleton) || 
                                    character.GetType() == typeof(SkeletonClown) ||
                                    character.GetType() == typeof(SkeletonDino)) {
                                    
                                    // Only skeletons still at their starting speed get the +5. For
                                    // example, speed 10 becomes 15, and a later boost sees 15 not
                                    // equal to 10 and adds nothing. A skeleton slowed by anything
                                    // else is also skipped.
                                    if (((Enemy)character).State_ == Enemy.State.ChasingKing &&
                                        character.WalkSpeed == ((Enemy)character).StartWalkSpeed) // so it doesnt stack
                                    {
                                        character.WalkSpeed += 5.0f;
                                    }
                                }
                            }
                            
                            ms.EffectOthers = false;
                        }
                    }
                }
            }
            
            // Characters flagged ReadyToStun apply their stun against the whole character list
            // before updating.
            if (game.Characters[i] != null && game.Characters[i].ReadyToStun)
            {
                game.Characters[i].StunOpponets(game.Characters);
            }
            
            // The character updates first, so a tile it reaches in this update is handled in the
            // same frame just below.
            game.Characters[i].Update();
            
            if (game.Characters[i].ReachedNewTile)
            {
                // Direct Enemy subclasses take the enemy path. Every other character, including
                // the King, is handled as a hero.
                if (game.Characters[i].GetType().BaseType == typeof(Enemy))
                {
                    // Enemy
                    if (game.Characters[i].CurrentTile.GroundBanana != null)
                    {
                        // A ground banana on the reached tile stuns the enemy for 2 seconds and is
                        // consumed, so each banana stops only one enemy.
                        game.Characters[i].Stun(2.0f);
                        UnityEngine.Object.Destroy(game.Characters[i].CurrentTile.GroundBanana);
                        game.Characters[i].CurrentTile.GroundBanana = null;
                    }
                    
                    // A pending shout is shown only while the enemy chases the King, then cleared
                    // so it appears once.
                    if (game.Characters[i] != null && game.Characters[i].Shout.Length > 0 && ((Enemy)game.Characters[i]).State_ == Enemy.State.ChasingKing)
                    {
                        PopShout(game.Characters[i].Shout, game.Characters[i]);
                        game.Characters[i].Shout = string.Empty;
                    }
                    
                    // When an enemy's path is marked stale, it is recomputed on tile arrival and
                    // movement restarts along the new path.
                    if (((Enemy)game.Characters[i]).MustUpdatePath)
                    {
                        ((Enemy)game.Characters[i]).MustUpdatePath = false;
                        UpdateCharacterPath(game.Characters[i]);
                        game.Characters[i].StartMoving();
                    }
                }
                else
                {
                    // Hero
                    CheckForPowerOrb(game.Characters[i]);
                    // Heroes pick up power orbs and rubble on each tile they reach.
                    CheckForRubble(game.Characters[i]);

                    if (game.Characters[i].GetType() == typeof(King))
                    {
                        // Whenever the King steps onto a new tile, the paths of all characters are
                        // recomputed.
                        UpdateAllCharacterPaths(true, false);
                    }
                    
                    // One path mark is removed per tile reached, so the trail shrinks from its
                    // start as the hero walks.
                    if (game.Characters[i].PathMarks.Count > 0) 
                    {
                        UnityEngine.Object.Destroy(game.Characters[i].PathMarks[0]);
                        game.Characters[i].PathMarks.RemoveAt(0);
                    }
                }

                // Clearing the flag makes sure each tile arrival is handled only once.
                game.Characters[i].ReachedNewTile = false;
            }
            
            // The cached indices are positions in game.Characters. They are used later in this
            // method, such as for Godfrey, Carl, Amy and Keith, and stay valid only while the list
            // keeps its order.
            if (game.Characters[i].GetType() == typeof(King))
            {
                kingListIndex = i;    
            }
            else if (game.Characters[i].GetType() == typeof(Keith))
            {   
                // Keith's rolling rock freezes the scene, locks the camera and starts the summon
                // coroutine. It then jumps the camera to the summon particle's x and z, keeps its
                // height, and clamps it to the map.
                if (((Keith)game.Characters[i]).pendingRollingRock)
                {
                    ((Keith)game.Characters[i]).pendingRollingRock = false;
                    
                    FreezeTheScene(true);
                    
                    Game.CameraLocked = true;
                    Game.CameraRollingStone = false;
                    
                    // Execute Special Move
                    game.StartCoroutine(((Keith)game.Characters[i]).SummonBall());
                    
                    // Jump Camera
                    Camera.main.transform.position = new Vector3(((Keith)game.Characters[i]).summonParticle.transform.position.x, 
                                                                  Camera.main.transform.position.y, 
                                                                  ((Keith)game.Characters[i]).summonParticle.transform.position.z);
                    
                    game.ClampCamera();
                }
                
                // When the rock finishes, the scene unfreezes and CameraRollingStone lets the
                // camera follow the ball further down.
                if (((Keith)game.Characters[i]).pendingRollingRockEnd)
                {
                    ((Keith)game.Characters[i]).pendingRollingRockEnd = false;
                    
                    UnFreezeTheScene(true);
                    Game.CameraRollingStone = true;
                }
                
                keithListIndex = i;
            }
            else if (game.Characters[i].GetType() == typeof(Amy))
            {
                amyListIndex = i;

                // While Amy waits for a teleport tile, her circle closes, amyZapState is set and
                // the active character is cleared. The return skips the remaining characters this
                // frame; the tap that picks the tile is handled in the grid loop below.
                if (((Amy)game.Characters[i]).AwaitingZapLocation)
                {
                    PopHint("Select a new location.", false);

                    ((Amy)game.Characters[i]).AwaitingZapLocation = false;
                    ((Amy)game.Characters[i]).CloseActionCircleImmediately();
                    amyZapState = true;
                    activeCharacter = null;

                    return;
                }
            }
            else if (game.Characters[i].GetType() == typeof(Godfrey))
            {
                godfreyListIndex = i;
                if (badgerCloud != null)
                {
                    // The badger cloud lives for Godfrey's FierceCreatureDuration. After that,
                    // emission stops and the object is destroyed 3 seconds later so existing
                    // particles can fade, and the reference is cleared.
                    badgerCloudTimer += Time.deltaTime;

                    if (badgerCloudTimer >= ((Godfrey)game.Characters[godfreyListIndex]).FierceCreatureDuration)
                    {                        
                        badgerCloud.particleEmitter.emit = false;
                        UnityEngine.Object.Destroy(badgerCloud, 3.0f);
                        badgerCloud = null;
                    }
                }

                // Godfrey's heal on the King is applied once, then the flag is cleared.
                if (((Godfrey)game.Characters[godfreyListIndex]).HealKing) {
                    HealKing(((Godfrey)game.Characters[i]).InspireHealing);
                    ((Godfrey)game.Characters[i]).HealKing = false;
                }

                // Setting godfreyFierceCreatureState hands the next tap to the tile picker below.
                // The return ends this frame's processing.
                if (((Godfrey)game.Characters[godfreyListIndex]).WaitForFierceCreatureTarget)
                {
                    PopHint(Language.FIERCELOCATION);

                    godfreyFierceCreatureState = true;
                    ((Godfrey)game.Characters[godfreyListIndex]).WaitForFierceCreatureTarget = false;
                    activeCharacter = null;

                    return;
                }

                if (((Godfrey)game.Characters[godfreyListIndex]).CreateBadgerCloud)
                {
                    // The cloud is spawned 7 units above the chosen target and its timer restarts
                    // from 0.
                    badgerCloudTimer = 0.0f;
                    ((Godfrey)game.Characters[godfreyListIndex]).CreateBadgerCloud = false;
                    badgerCloud = (GameObject)Instantiate( Resources.Load( "Prefabs/Particles/Fiercecreaturecloud" ), 
                                                   ((Godfrey)game.Characters[godfreyListIndex]).badgerTargetPosition + new Vector3(0, 7, 0), Quaternion.identity );
                }
            }
            else if (game.Characters[i].GetType() == typeof(Crazy))
            {
                // Crazy's bananas are placed one per frame from the front of his queue. If the
                // front tile already has a banana, the entry stays at the front and nothing is
                // placed.
                if (((Crazy)game.Characters[i]).BananaLocations.Count > 0 && ((Crazy)game.Characters[i]).BananaLocations[0].GroundBanana == null)
                {
                    GameObject gbanana = game.AddGroundBanana(((Crazy)game.Characters[i]).BananaLocations[0], "groundbanana");
                    ((Crazy)game.Characters[i]).BananaLocations[0].GroundBanana = gbanana;
                    ((Crazy)game.Characters[i]).BananaLocations.RemoveAt(0);
                }
                
                crazyListIndex = i;
            }
            else if (game.Characters[i].GetType() == typeof(Spud))
            {
                // Spud's morale boost is applied once per ready flag.
                if (((Spud)game.Characters[i]).MoraleBoostReady)
                {
                    ((Spud)game.Characters[i]).MoraleBoostReady = false;
                    UpdateMorale(((Spud)game.Characters[i]).MoraleBoost);
                }
                
                spudListIndex = i;
            }
            else if (game.Characters[i].GetType() == typeof(Carl))
            {                
                carlListIndex = i;
                Carl c = (Carl)game.Characters[carlListIndex];
                
                // Carl's goop cloud follows the same timed life as Godfrey's badger cloud, using
                // GoopTrashDuration.
                if (goopTrash != null)
                {
                    goopTrashTimer += Time.deltaTime;

                    if (goopTrashTimer >= c.GoopTrashDuration)
                    {                        
                        goopTrash.particleEmitter.emit = false;
                        UnityEngine.Object.Destroy(goopTrash, 3.0f);
                        goopTrash = null;
                    }
                }

                // Carl's goop targeting works like Godfrey's: the flag routes the next tap to the
                // tile picker, and the frame ends here.
                if (c.WaitForGoopTarget)
                {
                    PopHint(Language.FIERCELOCATION);
                    goopTargetSelectState = true;
                    c.WaitForGoopTarget = false;
                    activeCharacter = null;

                    return;
                }

                if (c.CreateGoopTrash)
                {
                    game.SoundManager_.PlaySoundClip("Audio/Sparkling_Water", game.gameObject, false);
                    goopTrashTimer = 0.0f;
                    c.CreateGoopTrash = false;
                    goopTrash = (GameObject)Instantiate( Resources.Load( "Prefabs/Particles/Goopcloud" ), 
                                                   c.GoopTargetPosition + new Vector3(0, 7, 0), Quaternion.identity );
                }

                // Enemies whose next tile lies within Carl's Range of his current tile are
                // collected, using squared distances, and all of them are passed to
                // FireSpecialProjectiles with a count of 10.
                if (c.CommandSpitStorm)
                {
                    List<Enemy> enemies = new List<Enemy>();

                    foreach (Character character in game.Characters)
                    {
                        if (character.GetType().BaseType == typeof(Enemy)) 
                        {
                            if (character.GameObject_ != null && character.NextTile != null)
                            {
                                if ((c.CurrentTile.WorldPosition - character.NextTile.WorldPosition).sqrMagnitude < Mathf.Pow(c.Range, 2.0f)) 
                                {                                                                   
                                    enemies.Add((Enemy)character);
                                }
                            }
                        }
                    }

                    c.FireSpecialProjectiles(10, enemies);

                    game.SoundManager_.PlaySoundClip("Audio/Breaking_Bones_01", game.gameObject, false);
                    game.SoundManager_.PlaySoundClip("Audio/Swoosh_pack_06", game.gameObject, false);

                    c.CommandSpitStorm = false;
                }
            }
            else if (game.Characters[i].GetType() == typeof(LordAntagonist))
            {                                
                // This index feeds the level 203 victory check. This method never resets it to -1.
                lordAntagonistIndex = i;
            }
        }

        // musicStarted limits one tap to arming at most one bomb per frame and starts the ticking
        // sound only once.
        bool musicStarted = false;
        
        for (int i = 0 ; i < skeletonBombs.Count ; ++i)
        {
            if (constructionMode == false)
            {
                if (lastActiveCharacter == null && Input.GetMouseButtonUp(0) && !musicStarted)
                {
                    // A tap counts as hitting a bomb if it lands within 60 pixels (3600 squared)
                    // of the bomb's screen position, and only when lastActiveCharacter is null.
                    if ((Camera.main.WorldToScreenPoint(skeletonBombs[i].GameObject_.transform.position)
                        - Input.mousePosition).sqrMagnitude < Mathf.Pow(60.0f, 2.0f))
                    {
                        if (musicStarted == false)
                        {
                            bombTickerAudio = game.SoundManager_.PlaySoundClip("Audio/Clock_ticking", game.gameObject, false);
                        }
                        
                        musicStarted = true;
                        
                        skeletonBombs[i].Active = true;
                    }
                }
            }
            
            // Armed bombs tick only outside building mode.
            if (skeletonBombs[i].Active && !constructionMode)
            {
                skeletonBombs[i].Update();
                
                // When a bomb reaches 0, it clears CarryingBomb on its one or two tiles, plays the
                // explosion, stops the ticking and destroys the bomb.
                if (skeletonBombs[i].Timer <= 0.0f)
                {
                    skeletonBombs[i].Tile1.CarryingBomb = false;
                    
                    if (skeletonBombs[i].Tile2 != null)
                    {
                        skeletonBombs[i].Tile2.CarryingBomb = false;
                    }
                    
                    SkeletonBomberEffect(skeletonBombs[i].GameObject_.transform.position, true);
                    
                    if (bombTickerAudio != null)
                    {
                        bombTickerAudio.Stop();
                    }
                    
                    UnityEngine.Object.Destroy(skeletonBombs[i].GameObject_);
                    skeletonBombs[i].GameObject_ = null;
                    skeletonBombs.RemoveAt(i);
                    // Removing an item shifts the list, so i steps back to keep the next bomb from
                    // being skipped.
                    i--;
                }
            }
        }
        
        if (constructionMode == true)
        {
            EditGrid();
        }
        
        // Normal hero control runs only when no ability is waiting for a target. Otherwise a tap,
        // with no active character and outside building mode, is read as picking a grid tile.
        if (amyZapState == false && godfreyFierceCreatureState == false && goopTargetSelectState == false && constructionMode == false
            && !game.DialogSystem.IsOpen())
        {
            ChangeCharacterPosition();
        }
        else if (Input.GetMouseButtonUp(0) && activeCharacter == null && !constructionMode)
        {
            // Process touch screen for selected Hero while Amy Teleports to a new location
            for (int i = 0 ; i < game.Grid.GetUpperBound(0) + 1 ; ++i)
            {
                // The tile rectangles are in world x and z. The tap is projected with
                // ScreenToWorldPoint and each tile is tested, so every tile whose rectangle
                // contains the point is handled.
                for (int j = 0 ; j < game.Grid.GetUpperBound(1) + 1 ; ++j)
                {
                    Rect rect = game.Grid[i, j].GetRectangle();
                    
                    if (rect.Contains(new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, 
                                                  Camera.main.ScreenToWorldPoint(Input.mousePosition).z)))
                    {
                        // If several states are set at once, Godfrey's takes priority, then
                        // Carl's, then Amy's.
                        if (godfreyFierceCreatureState == true)
                        {
                            godfreyFierceCreatureState = false;
                            ((Godfrey)game.Characters[godfreyListIndex]).badgerTargetPosition = game.Grid[i, j].WorldPosition;
                        }         
                        else if (goopTargetSelectState == true)
                        {
                            goopTargetSelectState = false;
                            ((Carl)game.Characters[carlListIndex]).GoopTargetPosition = game.Grid[i, j].WorldPosition;
                        }   
                        else if (amyZapState == true)
                        {  
                            bool proceed1 = true;
                            bool proceed2 = true;
                                
                            // Amy can only teleport onto a tile with a wall and no unit, within her
                            // Zap's range. Otherwise a hint is shown and amyZapState stays set, so
                            // the next tap tries again.
                            if (game.Grid[i, j].WallEntity == null || !((Amy)game.Characters[amyListIndex]).ZapReaches(game.Grid[i, j]))
                            {
                                proceed1 = false;
                                PopHint(Language.SELWALL);
                            }
                                
                            if (game.Grid[i, j].UnitEntity != null)
                            {
                                proceed2 = false;
                                PopHint(Language.UNITWALL);
                            }
                            
                            if (proceed1 && proceed2)
                            {
                                amyZapState = false;
                                ((Amy)game.Characters[amyListIndex]).Teleport(game.Grid[i, j]);
                                // After Amy teleports, the tile records her as its unit, and a
                                // coroutine checks for items at her new spot.
                                game.Grid[i, j].UnitEntity = game.Characters[amyListIndex];
                                
                                game.StartCoroutine(CheckItemsAmy());
                            }
                        }
                    }
                }
            }
        }

        // Gates update only outside dialogs and building mode.
        if (game.DialogSystem.IsOpen() == false && !constructionMode)
        {
            for (int i = 0 ; i < game.Gates.Count ; ++i)
            {
                game.Gates[i].Update();
            }
        }

        // Free camera movement is used only when no hero is selected, no rolling stone is followed
        // and building mode is off.
        if (activeCharacter == null && !Game.CameraRollingStone && !constructionMode)
        {
            game.MoveCamera();
        }

        // The camera tracks Keith's rolling ball. The two calls to insideUnitCircle give two
        // independent points, each halved, so the shake is up to 0.5 units on x and z. The result
        // is then clamped.
        if (Game.CameraRollingStone && !game.DialogSystem.IsOpen() && !victory && !defeated && keithListIndex != -1 && ((Keith)game.Characters[keithListIndex]).rollingStoneBall != null)
        {
            Camera.main.transform.position = new Vector3(((Keith)game.Characters[keithListIndex]).rollingStoneBall.transform.position.x, 
                                                         Camera.main.transform.position.y, 
                                                         ((Keith)game.Characters[keithListIndex]).rollingStoneBall.transform.position.z);
            
            Camera.main.transform.position = Camera.main.transform.position + new Vector3(UnityEngine.Random.insideUnitCircle.x / 2.0f, 0, UnityEngine.Random.insideUnitCircle.y / 2.0f);
            game.ClampCamera();
        }

        // The menu button pauses the game by setting time scale 0. On campaign level 1 it does
        // nothing while levelState is below 2.
        if (Input.GetMouseButtonUp(0) && !constructionMode && !game.DialogSystem.IsOpen() && menuRect.Contains(Game.InvertedScreenPosition()))
        {
            if (!game.SiegeMode && game.LevelNumber == 1 && levelState < 2)
            {
                return;
            }
            
            FreezeTheScene(false);

            game.DialogSystem.CloseAllPopups();
            
            paused = true;
            Time.timeScale = 0;
            DisableInGameUI();
            DisableConstructionPanel();
        }
        
        // Restart is the pause-menu button from 26% to 38% of the screen height. Clearing paused
        // first keeps the two later checks from also firing on the same tap.
        if (paused && Input.GetMouseButtonUp(0))
        {
            if (new Rect(0.40f * Screen.width, 0.26f * Screen.height, 
                         0.40f * Screen.width, 0.12f * Screen.height).Contains(Game.InvertedScreenPosition()))
            {
                paused = false;
                Restart();
            }
        }
        
        // The quit button, from 40% to 52% of the height, leads to the world map once any level is
        // completed, and to the main menu otherwise.
        if (paused && Input.GetMouseButtonUp(0))
        {
            if (new Rect(0.40f * Screen.width, 0.40f * Screen.height, 
                         0.40f * Screen.width, 0.12f * Screen.height).Contains(Game.InvertedScreenPosition()))
            {
                paused = false;
                
                if (Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel > 0)
                {
                    game.ChangeState(Game.State.WorldMapState);
                }
                else
                {
                    game.ChangeState(Game.State.MainMenuState);
                }
            }
        }
        
        // Resume, from 54% to 67% of the height, restores double speed or normal speed from
        // doubleSpeed and brings the UI back with the construction panel closed.
        if (paused && Input.GetMouseButtonUp(0))
        {
            if (new Rect(0.40f * Screen.width, 0.54f * Screen.height, 
                         0.40f * Screen.width, 0.13f * Screen.height).Contains(Game.InvertedScreenPosition()))
            {
                paused = false;
                
                if (doubleSpeed)
                {
                    Time.timeScale = 2;
                }
                else
                {
                    Time.timeScale = 1;
                }
                
                UnFreezeTheScene(false);
                EnableInGameUI();
                EnableConstructionPanel();
                CloseConstructionPanel();
            }
        }

        // Fast-forward switches the time scale between 1 and 2, along with the FastForward
        // sprite's animation 0 or 1. Any time scale other than exactly 1 goes back to 1.
        if (paused == false && constructionMode == false && Input.GetMouseButtonUp(0) && fastForwardRect.Contains(Game.InvertedScreenPosition()))
        {
            if (Time.timeScale == 1.0f)
            {
                GameObject.Find("FastForward").GetComponent<Sprite>().PlayAnim(1);
                Time.timeScale = 2;
                doubleSpeed = true;
            }
            else
            {
                GameObject.Find("FastForward").GetComponent<Sprite>().PlayAnim(0);
                Time.timeScale = 1;
                doubleSpeed = false;
            }
        }

        // The construction button acts only if the touch moved less than 10 pixels since the last
        // position recorded below. It also needs rubble above 0, which applies to closing too, and
        // level 5 with the panel unlocked or any later level.
        if (Input.GetMouseButtonUp(0) && !Game.CameraRollingStone && constructionButtonRect.Contains(Game.InvertedScreenPosition()) && paused == false)
        {
            if ((Game.InvertedScreenPosition() - lastDownTouchPosition).sqrMagnitude < Mathf.Pow(10.0f, 2.0f) && rubble > 0)
            {
                if (game.LevelNumber > 5 || (game.LevelNumber == 5 && constructionPanelUnlockedInLvl5 == true))                
                {
                    if (activeCharacter == null)
                    {
                        if (constructionMode == false)
                        {
                            DisableInGameUI();

                            FreezeTheScene(false);   
                
                            OpenConstructionPanel();
                        }
                        else
                        {
                            CloseConstructionPanel();
                            UnFreezeTheScene(false); 
                            EnableInGameUI();
                        }
                    }
                }  
            }
        }
        
        // The position is recorded on every frame that reaches this line. Frames cut short by an
        // early return leave the previous value in place.
        lastDownTouchPosition = Game.InvertedScreenPosition();
    }
}
