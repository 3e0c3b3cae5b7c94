/*
 * Runs the scripted tutorial flow of four levels as small state machines keyed on the shared
 * integer levelState; each branch that acts moves it forward with ++levelState. Each call of a
 * LevelNActions method runs at most one branch of its if/else-if chain, and a branch whose
 * condition fails does nothing, so the method has to be called again and again for the script to
 * advance. The conditions wait on shared counters and flags: wavesDestroyed, enemyAmount,
 * helicopterState, levelTime, levelStateTimer, whether the dialog system is open, and whether the
 * king or Keith is still walking. Characters are reached through keithListIndex, kingListIndex and
 * amyListIndex into game.Characters, so those indices have to match the list. After SetVictory the
 * counter steps past the last branch, so later calls change nothing.
 */
using UnityEngine;


public partial class LevelState : GameState
{
    // level actions are the actions that have to be taken after
    // a certain event has occurred to progress the level
    // such as checking if all enemieswaves are destroyed
    // or pushing king to a certain direction etc.
    private void Level1Actions()
    {
        // State 0 spawns Keith at tile (9,11) but hides his sprite, shadow and flying rock, so he
        // stays invisible for one call until state 1 lifts and shows him. The shadow is
        // null-checked. The flying rock is reached by a cast to Keith, which requires AddKeith to
        // return a Keith.
        if( levelState == 0 )
        {
            Character keith = game.AddKeith( game.Grid[9,11], Quaternion.identity, "Keith" );
            keith.Sprite_.renderer.enabled = false;
            if( keith.Shadow != null )
            {
                keith.Shadow.renderer.enabled = false;
            }

            ((Keith)keith).flyingRock.renderer.enabled = false;
            ++levelState;
        }
        else if( levelState == 1 )
        {
            // State 1 builds two common skeletons on tiles (5,12) and (4,12) with identical setup.
            // Each one is instantiated from the prefab at its tile's map position, wrapped in a
            // CommonSkeleton, given its tile and floor navigation, set walking down, pathed, sent
            // after the king, registered in game.Characters and given a shadow.
            Vector3 mapPos = Game.GetMapPosition( 
                new Vector3( 
                    game.Grid[5,12].WorldPosition.x, 
                    game.Grid[5,12].WorldPosition.y, 
                    game.Grid[5,12].WorldPosition.z ), 
                0.05f );
            GameObject goUnit = (GameObject)Instantiate( Resources.Load( "Prefabs/Units/CommonSkeleton" ), mapPos, Quaternion.Euler( 0, 0, 0 ) );
            goUnit.name = "comonSkeleton";        
            CommonSkeleton commonSkeleton = new CommonSkeleton( CharacterStatCollection.CharacterType.CommonSkeleton, goUnit, 1, 1, 1, null );
            commonSkeleton.CurrentTile = game.Grid[5,12];
            commonSkeleton.NavigationType_ = Character.NavigationType.Floor;
            commonSkeleton.ChangeAnimation( Character.AnimationType.WalkDown );
            UpdateCharacterPath( commonSkeleton );

            commonSkeleton.StartChasingKing();
            game.Characters.Add( commonSkeleton );
            game.AddShadow( commonSkeleton, new Vector3( 0, -0.01f, -1 ) );

            Vector3 mapPos2 = Game.GetMapPosition( 
                new Vector3( 
                    game.Grid[4,12].WorldPosition.x, 
                    game.Grid[4,12].WorldPosition.y, 
                    game.Grid[4,12].WorldPosition.z ), 
                0.05f );
            GameObject goUnit2 = (GameObject)Instantiate( Resources.Load( "Prefabs/Units/CommonSkeleton" ), mapPos2, Quaternion.Euler( 0, 0, 0 ) );
            goUnit2.name = "comonSkeleton";        
            CommonSkeleton commonSkeleton2 = new CommonSkeleton( CharacterStatCollection.CharacterType.CommonSkeleton, goUnit2, 1, 1, 1, null );
            commonSkeleton2.CurrentTile = game.Grid[4,12];
            commonSkeleton2.NavigationType_ = Character.NavigationType.Floor;
            commonSkeleton2.ChangeAnimation( Character.AnimationType.WalkDown );
            UpdateCharacterPath( commonSkeleton2 );

            commonSkeleton2.StartChasingKing();
            game.Characters.Add( commonSkeleton2 );
            game.AddShadow( commonSkeleton2, new Vector3( 0, -0.01f, -1 ) );

            // Keith is then moved to z 250 with his x and y kept, shown and flagged as attacking,
            // and both he and the king are set not Movable for the scripted drop. This reads Keith
            // through keithListIndex rather than the local variable from state 0, so that index
            // must point at the character AddKeith added.
            helicopterCanMove = true;
            Vector3 spos = game.Characters[keithListIndex].GameObject_.transform.position;
            game.Characters[keithListIndex].GameObject_.transform.position = new Vector3(
                spos.x,
                spos.y,
                250.0f);
            
            game.Characters[keithListIndex].Sprite_.renderer.enabled = true;
            game.Characters[keithListIndex].Attacking = true;
            
            if( game.Characters[keithListIndex].skill2Plane != null )
            {
                Destroy( game.Characters[keithListIndex].skill2Plane );
            }
            game.Characters[kingListIndex].Movable = false;
            game.Characters[keithListIndex].Movable = false;
            ++levelState;
        }
        else if( levelState == 2 )
        {
            // keith comes down from the sky
            game.Characters[keithListIndex].GameObject_.transform.Translate( 
                new Vector3( 0, 0, -1 ) * 
                Time.deltaTime * 75.0f );          
            // After the step of 75 units per second along -z, the position is passed through
            // Game.GetMapPosition with 0.18, the same argument used again on landing.
            Vector3 pos = game.Characters[keithListIndex].GameObject_.transform.position;
            game.Characters[keithListIndex].GameObject_.transform.position = Game.GetMapPosition( pos, 0.18f );
            // keithFlipTime grows by 12 per second, so its floor changes parity every 1/12 s and
            // the winding order swaps between CW and CCW each time while anim 9 plays. Example: at
            // 0.5 the floor is 0, which is even, so CW; at 1.2 the floor is 1, which is odd, so
            // CCW.
            keithFlipTime += Time.deltaTime * 12.0f;
            if( (int)Mathf.Floor( keithFlipTime ) % 2 == 0 )
            {
                game.Characters[keithListIndex].Sprite_.SetWindingOrder( SpriteRoot.WINDING_ORDER.CW );
                game.Characters[keithListIndex].Sprite_.PlayAnim( 9 );
            }
            else if( (int)Mathf.Floor( keithFlipTime ) % 2 == 1 )
            {
                game.Characters[keithListIndex].Sprite_.SetWindingOrder( SpriteRoot.WINDING_ORDER.CCW );
                game.Characters[keithListIndex].Sprite_.PlayAnim( 9 );
            }

            // The drop ends when previousPosition.z falls below the current tile's z plus 3. On
            // landing the position is re-snapped, the shadow is shown, the idle animation is set,
            // Keith is stunned for 0.75 and Attacking is cleared.
            if( game.Characters[keithListIndex].previousPosition.z < game.Characters[keithListIndex].CurrentTile.WorldPosition.z + 3 )
            {
                // levelState is raised first, but the rest of the block still runs in this same
                // call.
                ++levelState;

                Vector3 pos2 = game.Characters[keithListIndex].GameObject_.transform.position;
                game.Characters[keithListIndex].GameObject_.transform.position = Game.GetMapPosition( pos2, 0.18f );
                if( game.Characters[keithListIndex].Shadow != null )
                {
                    game.Characters[keithListIndex].Shadow.renderer.enabled = true;
                }
                game.Characters[keithListIndex].ChangeAnimation( Character.AnimationType.IdleDown );
                game.Characters[keithListIndex].Stun( 0.75f );
                game.Characters[keithListIndex].Attacking = false;
                game.SoundManager_.PlaySoundClip( "Audio/hah_05", game.gameObject, false );
            }
        }
        else if( levelState == 3 )
        {
            // State 3 runs on the call right after landing: Keith becomes movable and the first
            // three tutorial hints are queued, while the king stays locked until state 7.
            ++levelState;
            game.Characters[keithListIndex].Movable = true;
            PopHint( Language.TUT1_1, false, true, "Textures/UI/Tutorial_ProtectKing", new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            PopHint( Language.TUT1_2, false, true, "Textures/UI/Tutorial_MoveKeith", new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            PopHint( Language.TUT1_3, false, true, string.Empty, new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
        }
        else if( levelState == 4 && enemyAmount == 0 )
        {
            // move king to another position so that the camera can move some and so we can show the sandbox enemies
            game.Characters[kingListIndex].TargetTile = game.Grid[8,11];
            // State 4 waits until enemyAmount is 0, then sends the king along a floor path to tile
            // (8,11). Every scripted walk below repeats the same three steps: set TargetTile, fill
            // PathCoordinates from PathFinder.FindPath between CurrentTile and TargetTile, then
            // call StartMoving.
            game.Characters[kingListIndex].PathCoordinates = PathFinder.GetPathFinder().FindPath( game.Grid, game.Characters[kingListIndex].CurrentTile, game.Characters[kingListIndex].TargetTile, Character.NavigationType.Floor, false, game.Characters[kingListIndex] );
            game.Characters[kingListIndex].StartMoving();
            ++levelState;
        }
        else if( levelState == 5 && game.Characters[kingListIndex].WalkEnabled == false )
        {
            // States 5 and 7 take WalkEnabled turning false as the end of the king's walk. State 5
            // then sets the first enemy wave's WaitTime to 2 and opens dialog 2.
            ++levelState;
            game.EnemyWaves[0].WaitTime = 2; // sandbox time
            LoadDialog( 2 );
        }
        else if( levelState == 6 && !game.DialogSystem.IsOpen() )
        {
            // State 6 waits for that dialog to close before it queues hints 4 to 6 and sends the
            // king to tile (6,10).
            PopHint( Language.TUT1_4, false, true, string.Empty, new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            PopHint( Language.TUT1_5, false, true, string.Empty, new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            PopHint( Language.TUT1_6, false, true, string.Empty, new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            ++levelState;
            game.Characters[kingListIndex].TargetTile = game.Grid[6,10];
            game.Characters[kingListIndex].PathCoordinates = PathFinder.GetPathFinder().FindPath( game.Grid, game.Characters[kingListIndex].CurrentTile, game.Characters[kingListIndex].TargetTile, Character.NavigationType.Floor, false, game.Characters[kingListIndex] );
            game.Characters[kingListIndex].StartMoving();
        }
        else if( levelState == 7 && game.Characters[kingListIndex].WalkEnabled == false )
        {
            // Only when that second walk ends does the king become movable again.
            game.Characters[kingListIndex].Movable = true;
            ++levelState;
        }
        else if( levelState == 8 && wavesDestroyed == 3 )
        {
            // The wave checks use ==, so state 8 acts only while wavesDestroyed is exactly 3,
            // state 9 only at exactly 4, and state 10 only at exactly 6.
            ++levelState;
            LoadDialog( 4 );
        }
        else if( levelState == 9 && wavesDestroyed == 4 )
        {
            // This code only switches levelStateTimerEnabled and resets levelStateTimer. State 10
            // relies on the timer growing while the flag is set.
            levelStateTimerEnabled = true;
            ++levelState;
        }
        else if( levelState == 10 && wavesDestroyed == 6 )
        {
            // State 10 needs all of the following: at least eight active enemy waves, so that
            // index 7 exists; wave 7 reporting ShoutInsideReady for the current levelTime; no open
            // dialog; and more than 5 on the timer. It then puts the camera 45 units along x from
            // the Inn at height 50, clamps it, stops and clears the timer, and opens dialog 8.
            if( activeEnemyWaves.Count > 7 )
            { 
                if( activeEnemyWaves[7].ShoutInsideReady(levelTime) && !game.DialogSystem.IsOpen() && levelStateTimer > 5.0f )
                {
                    Camera.main.transform.position = new Vector3( game.Inn.GameObject_.transform.position.x+45.0f, 
                        50.0f, 
                        game.Inn.GameObject_.transform.position.z );
                    game.ClampCamera();
                    levelStateTimerEnabled = false;
                    levelStateTimer = 0f;
                    LoadDialog( 8 );
                    ++levelState;
                }
            }
        }
        else if( levelState == 11 && !game.DialogSystem.IsOpen() )
        {
            // The two increments take the state from 11 straight to 13, because no branch tests
            // 12. The first skill level of the active profile is raised to 1 only if it is 0, so a
            // higher level already earned is kept. Keith's rolling rock skill is then set up.
            ++levelState; ++levelState;
            if( Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[0] == 0 )
            {
                Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[0] = 1;
            }
            ((Keith)game.Characters[keithListIndex]).InitRollingRockSkill();

            // The camera centres on Keith's previousPosition at height 50 before hints 7 to 9. The
            // ninth hint uses a different screen position and passes an extra 0.136 argument.
            Camera.main.transform.position = new Vector3( game.Characters[keithListIndex].previousPosition.x, 
                50.0f, 
                game.Characters[keithListIndex].previousPosition.z );
            game.ClampCamera();

            PopHint( Language.TUT1_7, false, true, "Textures/UI/Tutorial_SelectKeith", new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            PopHint( Language.TUT1_8, false, true, "Textures/UI/Tutorial_SelectSkillRS", new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            PopHint( Language.TUT1_9, false, true, "Textures/UI/Hands_Tilt copy", new Vector2( 0.267f * Screen.width, 0.1966f * Screen.height ), 0.136f );
        }
        else if( levelState == 13 && wavesDestroyed == 18 && enemyAmount == 0 )
        {
            // State 13 needs both exactly 18 destroyed waves and no enemies left.
            ++levelState;

            Camera.main.transform.position = new Vector3( game.Characters[keithListIndex].previousPosition.x, 
                50.0f, 
                game.Characters[keithListIndex].previousPosition.z );
            game.ClampCamera();

            LoadDialog( 6 );
        }
        else if( levelState == 14 && !game.DialogSystem.IsOpen() )
        {
            // State 14 sends the king at WalkSpeed 20 to the tile under the first power orb. Its
            // GridCoordinates are floats cast to int, which truncates, so 3.9 would pick index 3.
            // Keith walks to tile (2,7) with Wall rather than Floor navigation. Both are set not
            // Movable while they walk.
            game.Characters[kingListIndex].Movable = false;
            game.Characters[kingListIndex].WalkSpeed = 20.0f;
            game.Characters[kingListIndex].TargetTile = game.Grid[(int)game.PowerOrbs[0].GridCoordinates.x,(int)game.PowerOrbs[0].GridCoordinates.y];
            game.Characters[kingListIndex].PathCoordinates = PathFinder.GetPathFinder().FindPath( game.Grid, game.Characters[kingListIndex].CurrentTile, game.Characters[kingListIndex].TargetTile, Character.NavigationType.Floor, false, game.Characters[kingListIndex] );
            game.Characters[kingListIndex].StartMoving();

            game.Characters[keithListIndex].Movable = false;
            game.Characters[keithListIndex].TargetTile = game.Grid[2,7];
            game.Characters[keithListIndex].PathCoordinates = PathFinder.GetPathFinder().FindPath( game.Grid, game.Characters[keithListIndex].CurrentTile, game.Characters[keithListIndex].TargetTile, Character.NavigationType.Wall, false, game.Characters[keithListIndex]  );
            game.Characters[keithListIndex].StartMoving();

            ++levelState;
        }
        else if( levelState == 15 && game.Characters[kingListIndex].WalkEnabled == false)
        {
            // State 15 waits only for the king, not for Keith. It enables the renderer of the
            // object named "Orbs"; if Find returns null, the GetComponent call throws.
            GameObject.Find("Orbs").GetComponent<Renderer>().enabled = true;
            game.Characters[kingListIndex].TargetTile = game.Grid[2,8];
            game.Characters[kingListIndex].PathCoordinates = PathFinder.GetPathFinder().FindPath( game.Grid, game.Characters[kingListIndex].CurrentTile, game.Characters[kingListIndex].TargetTile, Character.NavigationType.Floor, false, game.Characters[kingListIndex] );
            game.Characters[kingListIndex].StartMoving();
            game.Characters[kingListIndex].WalkSpeedStat = 20;
            ++levelState;
        }
        else if( levelState == 16 && game.Characters[kingListIndex].WalkEnabled == false )
        {
            // Once the king reaches (2,8), state 16 opens dialog 7 and centres the camera on him.
            LoadDialog( 7 );

            Camera.main.transform.position = new Vector3( game.Characters[kingListIndex].previousPosition.x, 
                50.0f, 
                game.Characters[kingListIndex].previousPosition.z );
            game.ClampCamera();

            ++levelState;
        }
        else if( levelState == 17 && game.DialogSystem.IsOpen() && game.DialogSystem.MessagesLeft() == 2 )
        {
            // State 17 acts in the middle of the dialog, while it is open with exactly 2 messages
            // left. It destroys Keith's GameObject, removes him from game.Characters and sets
            // keithListIndex to -1. RemoveAt shifts every later element of the list down by one.
            // None of the remaining states 18 to 22 index Keith.
            Destroy( game.Characters[keithListIndex].GameObject_ );
            game.Characters.RemoveAt( keithListIndex );
            keithListIndex = -1;

            ++levelState;
        }
        else if( levelState == 18 )
        {
            // The handle returned by PlaySoundClip is kept in helitakeoffAudio so that state 20
            // can fade its volume. The timer started here lets state 19 hold for 1.5 before
            // takeoff.
            helitakeoffAudio = game.SoundManager_.PlaySoundClip( "Audio/Petrol_Engine_Lawnmower", game.gameObject, false );
            levelStateTimerEnabled = true;
            ++levelState;
        }
        else if( levelState == 19 && levelStateTimer > 1.5f )
        {
            // Clearing the value as well as the flag leaves the timer at 0 for the next state that
            // enables it, which is state 21.
            levelStateTimerEnabled = false;
            levelStateTimer = 0;
            ++levelState;
        }
        else if( levelState == 20 ) // helicopter takeoff sequence
        {
            // On each call the helicopter moves by (-0.5, 0, 1) scaled by the frame time,
            // HELICOPTER_SPEED and 3, and replays animation 0 at 5 frames per second.
            Vector3 moveDir = new Vector3( -0.5f, 0, 1 ) * Time.deltaTime * HELICOPTER_SPEED * 3.0f;
            helicopter.transform.Translate( moveDir );

            helicopter.GetComponent<Sprite>().SetFramerate(5.0f);
            helicopter.GetComponent<Sprite>().PlayAnim(0);

            // Distances from the Inn are compared squared. Beyond 25 units (sqrMagnitude over 625)
            // the engine sound eases toward silence, and beyond 60 units (over 3600) the
            // helicopter is destroyed. At 60 frames per second the Lerp factor Time.deltaTime
            // times 4 is about 0.067, so each frame removes roughly 6.7 percent of the remaining
            // volume.
            if( ( helicopter.transform.position - game.Inn.GameObject_.transform.position ).sqrMagnitude > Mathf.Pow(25.0f, 2.0f) )
            {
                helitakeoffAudio.volume = Mathf.Lerp( helitakeoffAudio.volume, 0, Time.deltaTime * 4.0f );
            }

            if( ( helicopter.transform.position - game.Inn.GameObject_.transform.position ).sqrMagnitude > Mathf.Pow(60.0f, 2.0f) )
            {
                Destroy( helicopter );
                ++levelState;
            }
        }
        else if( levelState == 21 && !game.DialogSystem.IsOpen() )
        {
            // State 21 restarts the timer and queues hints 10 to 12. State 22 then declares
            // victory once the timer passes 1.
            levelStateTimerEnabled = true;
            PopHint( Language.TUT1_10, false, true, string.Empty, new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            PopHint( Language.TUT1_11, false, true, string.Empty, new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            PopHint( Language.TUT1_12, false, true, string.Empty, new Vector2( 0.267f * Screen.width, 0.1966f * Screen.height ), 0.136f );
            ++levelState;
        }
        else if( levelState == 22 && levelStateTimer > 1.0f )
        {
            levelStateTimerEnabled = false;
            levelStateTimer = 0;
            // The final increment moves levelState past the last branch, so later calls leave the
            // level untouched.
            SetVictory( true );
            ++levelState;
        }
    }

    /// <summary>
    /// Level 2 keeps the camera fixed on the Inn until the helicopter reaches helicopterState 4,
    /// brings Keith in on foot, and then alternates dialogs, scripted walks and hints with wave
    /// milestones until victory after 20 destroyed waves.
    /// </summary>
    private void Level2Actions()
    {
        if( levelState == 0 )
        {
            // State 0 does not advance until helicopterState is 4, so the camera move, clamp and
            // lock are applied again on every call while it waits.
            Camera.main.transform.position = new Vector3( game.Inn.GameObject_.transform.position.x, 
                50.0f, 
                game.Inn.GameObject_.transform.position.z );
            game.ClampCamera();
            Game.CameraLocked = true;

            helicopterCanMove = true;
            game.Characters[kingListIndex].Movable = false;
            if( helicopterState == 4 )
            {
                // Keith starts on tile (11,2) and walks to (12,5) with Wall navigation while
                // locked. State 1 waits for his WalkEnabled to turn false.
                Character keith = game.AddKeith( game.Grid[11,2], Quaternion.identity, "Keith" );
                keith.Movable = false;
                keith.TargetTile = game.Grid[12,5];
                keith.PathCoordinates = PathFinder.GetPathFinder().FindPath( game.Grid, keith.CurrentTile, keith.TargetTile, Character.NavigationType.Wall, false, keith );
                keith.StartMoving();
                ++levelState;
            }
        }
        else if( levelState == 1 && !game.Characters[keithListIndex].WalkEnabled )
        {
            // Keith's arrival opens dialog 5 and frees both Keith and the camera. The king stays
            // locked until he reaches (10,9) in state 3.
            LoadDialog( 5 );
            game.Characters[keithListIndex].Movable = true;
            Game.CameraLocked = false;
            ++levelState;
        }
        else if( levelState == 2 && !game.DialogSystem.IsOpen() )
        {
            game.Characters[kingListIndex].TargetTile = game.Grid[10,9];
            game.Characters[kingListIndex].PathCoordinates = PathFinder.GetPathFinder().FindPath( game.Grid, game.Characters[kingListIndex].CurrentTile, game.Characters[kingListIndex].TargetTile, Character.NavigationType.Floor, false, game.Characters[kingListIndex] );
            game.Characters[kingListIndex].StartMoving();
            ++levelState;
        }
        else if( levelState == 3 && !game.Characters[kingListIndex].WalkEnabled )
        {
            LoadDialog( 22 );
            game.Characters[kingListIndex].Movable = true;
            ++levelState;
        }
        else if( levelState == 4 && !game.DialogSystem.IsOpen() )
        {
            // These two hints use fixed pixel positions (304, 298), whereas most hints scale their
            // position with Screen.width and Screen.height.
            PopHint( Language.TUT2_1, false, true, string.Empty, new Vector2( 304f, 298f ) );
            PopHint( Language.TUT2_2, false, true, string.Empty, new Vector2( 304f, 298f ) );
            ++levelState;
        }
        else if( levelState == 5 && wavesDestroyed == 14 )
        {
            LoadDialog( 3 );
            ++levelState;
        }
        else if( levelState == 6 && !game.DialogSystem.IsOpen() )
        {
            levelStateTimerEnabled = true;
            // After dialog 3 closes, the first wave's WaitTime becomes 4 and the timer starts.
            // State 7 fires once the timer exceeds 5.
            game.EnemyWaves[0].WaitTime = 4; // sandbox time
            ++levelState;
        }
        else if( levelState == 7 && levelStateTimer > 5.0f )
        {
            // The camera goes to tile (9,3) at height 50, using Position2D.y minus 35 as its world
            // z.
            Camera.main.transform.position = new Vector3( game.Grid[9,3].Position2D.x, 50.0f, game.Grid[9,3].Position2D.y-35.0f );
            game.ClampCamera();
            levelStateTimerEnabled = false;
            levelStateTimer = 0;
            PopHint( Language.TUT2_3, false, true, string.Empty, new Vector2( 304f, 298f ) );
            PopHint( Language.TUT2_4, false, true, string.Empty, new Vector2( 304f, 298f ) );
            PopHint( Language.TUT2_5, false, true, "Textures/UI/Tutorial_Blob", new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            ++levelState;
        }
        // once all enemies destroyed, finish level 2
        else if( levelState == 8 && wavesDestroyed == 20 )
        {
            // At exactly 20 destroyed waves the camera centres on Keith's transform position, not
            // on previousPosition as in level 1, and dialog 42 opens. Victory follows when it
            // closes.
            Camera.main.transform.position = new Vector3( game.Characters[keithListIndex].GameObject_.transform.position.x, 50.0f, game.Characters[keithListIndex].GameObject_.transform.position.z );
            game.ClampCamera();
            LoadDialog( 42 );
            ++levelState;
        }
        else if( levelState == 9 && !game.DialogSystem.IsOpen() )
        {
            SetVictory( true );
            ++levelState;
        }
    }

    /// <summary>
    /// Level 3 hides some scene objects, brings Keith and the king in after the helicopter lands,
    /// runs the portal sequence near (185,140) that adds Amy, and shows the hidden objects again
    /// before the final waves.
    /// </summary>
    private void Level3Actions()
    {
        if( levelState == 0 )
        {
            // hide game stuff
            GameObject.Find( "BG2" ).GetComponent<Renderer>().enabled = false;
            // BG2, MoraleBar and MoraleBarTop stay hidden until state 16. Each Find must locate
            // its object, or the GetComponent call throws.
            GameObject.Find( "MoraleBar" ).GetComponent<Renderer>().enabled = false;
            GameObject.Find( "MoraleBarTop" ).GetComponent<Renderer>().enabled = false;

            // Unlike level 2, state 0 advances at once, so the camera is set and locked only once.
            // The wait for helicopterState 4 happens in state 1.
            Camera.main.transform.position = new Vector3( game.Inn.GameObject_.transform.position.x, 50.0f, game.Inn.GameObject_.transform.position.z );
            game.ClampCamera();
            helicopterCanMove = true;
            Game.CameraLocked = true;
            game.Characters[kingListIndex].Movable = false;
            ++levelState;
        }
        else if( levelState == 1 )
        {
            if( helicopterState == 4 )
            {
                // Keith walks from (4,4) to (5,5) with Wall navigation, and the king walks from
                // his tile to (5,6) with Floor navigation. State 2 waits until both have stopped.
                Character keith = game.AddKeith( game.Grid[4,4], Quaternion.identity, "Keith" );
                keith.Movable = false;
                keith.TargetTile = game.Grid[5,5];
                keith.PathCoordinates = PathFinder.GetPathFinder().FindPath( game.Grid, keith.CurrentTile, keith.TargetTile, Character.NavigationType.Wall, false, keith );
                keith.StartMoving();

                game.Characters[kingListIndex].TargetTile = game.Grid[5,6];
                game.Characters[kingListIndex].PathCoordinates = PathFinder.GetPathFinder().FindPath( game.Grid, game.Characters[kingListIndex].CurrentTile, game.Characters[kingListIndex].TargetTile, Character.NavigationType.Floor, false, game.Characters[kingListIndex] );
                game.Characters[kingListIndex].StartMoving();
                ++levelState;
            }
        }
        else if( levelState == 2 && !game.Characters[keithListIndex].WalkEnabled && !game.Characters[kingListIndex].WalkEnabled )
        {
            Game.CameraLocked = false;
            LoadDialog( 9 );
            game.Characters[kingListIndex].Movable = true;
            ++levelState;
        }
        else if( levelState == 3 && !game.DialogSystem.IsOpen() )
        {
            game.Characters[keithListIndex].Movable = true;
            // The timer is reset here but not started. State 4 starts it at 2 destroyed waves, and
            // state 5 opens dialog 10 once it passes 2.5.
            levelStateTimer = 0.0f;
            ++levelState;
        }
        else if( levelState == 4 && wavesDestroyed == 2  )
        {
            levelStateTimerEnabled = true;
            ++levelState;
        }
        else if( levelState == 5 && levelStateTimer > 2.5f )
        {
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            LoadDialog( 10 );
            ++levelState;
        }
        else if( levelState == 6 && !game.DialogSystem.IsOpen() )
        {
            // States 6 and 7 both only need the dialog to be closed, so they pass on two
            // consecutive calls.
            ++levelState;
        }
        else if( levelState == 7 && !game.DialogSystem.IsOpen() )
        {
            ++levelState;
        }
        else if( levelState == 8 && wavesDestroyed == 5 )
        {
            // At exactly 5 destroyed waves, the dialog depends on how far Keith is from (185,140).
            // Within 30 units, that is a squared distance under 900, dialog 43 opens; otherwise
            // dialog 11 opens. Example: Keith at (200,150) is 15 squared plus 10 squared, which is
            // 325, so dialog 43.
            if( ( game.Characters[keithListIndex].Position2D - new Vector2( 185.0f, 140.0f ) ).sqrMagnitude < Mathf.Pow( 30.0f, 2.0f ) )
            {
                LoadDialog( 43 );
            }
            else
            {
                LoadDialog( 11 );
            }
            ++levelState;
        }
        else if( levelState == 9 && game.DialogSystem.IsOpen() && game.DialogSystem.MessagesLeft() == 6 )
        {
            // State 9 acts in the middle of the dialog, at exactly 6 messages left. It spawns the
            // particle prefab at (185, 20, 140), the same x and z as the point tested in state 8,
            // and moves the camera over it without changing the camera's height.
            blueCloud = (GameObject)Instantiate( Resources.Load( "Prefabs/Particles/Universe" ), new Vector3( 185, 20, 140 ), Quaternion.identity );
            Camera.main.transform.position = new Vector3( blueCloud.transform.position.x, Camera.main.transform.position.y, blueCloud.transform.position.z );
            game.ClampCamera();
            ++levelState;
        }
        else if( levelState == 10 && !game.DialogSystem.IsOpen() )
        {
            // Tile (6,14) stays disabled from here until state 12 enables it again just before Amy
            // is placed.
            game.Grid[6,14].Disabled = true;
            Camera.main.transform.position = new Vector3( game.Characters[keithListIndex].previousPosition.x, Camera.main.transform.position.y, game.Characters[keithListIndex].previousPosition.z );
            game.ClampCamera();
            ++levelState;
        }
        // open portal if keith close enough to the light
        else if( levelState == 11 )
        {
            // In state 11 the distance check runs only while Keith is standing still. He must also
            // be within 30 units of the cloud's x and z, so walking past it is not enough.
            if( !game.Characters[keithListIndex].WalkEnabled )
            {
                if( ( game.Characters[keithListIndex].Position2D - new Vector2( blueCloud.transform.position.x, blueCloud.transform.position.z ) ).sqrMagnitude < Mathf.Pow( 30.0f, 2.0f ) )
                {
                    Camera.main.transform.position = new Vector3( blueCloud.transform.position.x, Camera.main.transform.position.y, blueCloud.transform.position.z );
                    game.ClampCamera();
                    LoadDialog( 12 );
                    ++levelState;
                }
            }
        }
        else if( levelState == 12 && game.DialogSystem.IsOpen() && game.DialogSystem.MessagesLeft() == 11 )
        {
            // The third skill slot is raised to 1 only if it is 0.
            if( Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[2] == 0 )
            {
                Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[2] = 1;
            }

            game.Grid[6,14].Disabled = false;
            // Amy goes on (6,14) if that tile holds no unit, and on (7,14) otherwise. The cloud
            // then stops emitting and is destroyed after a 1.5 second delay.
            if( game.Grid[6,14].UnitEntity == null )
            {
                game.AddAmy( new Vector2( 6, 14 ), Quaternion.identity, "Amy" );
            }
            else
            {
                game.AddAmy( new Vector2( 7, 14 ), Quaternion.identity, "Amy" );
            }
            blueCloud.GetComponent<ParticleEmitter>().emit = false;
            Destroy( blueCloud, 1.5f );
            ++levelState;
        }
        else if( levelState == 13 && !game.DialogSystem.IsOpen() )
        {
            // This hint passes Vector2.zero as its position. The first wave's WaitTime is set to
            // 2.
            PopHint( Language.TUT3_1, false, true, string.Empty, Vector2.zero );
            game.EnemyWaves[0].WaitTime = 2; // sandbox time
            ++levelState;
        }
        else if( levelState == 14 && wavesDestroyed == 10 )
        {
            // State 14 only waits for exactly 10 destroyed waves. State 15 then runs on the next
            // call and queues three hints, one of them showing the morale bar texture. State 16
            // shows the hidden objects again once no dialog is open.
            ++levelState;
        }
        else if( levelState == 15 )
        {
            PopHint( Language.TUT3_2, false, true, string.Empty, new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            PopHint( Language.TUT3_3, false, true, "Textures/UI/Tutorial_Moralebar", new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            PopHint( Language.TUT3_4, false, true, string.Empty, new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            ++levelState;
        }
        else if( levelState == 16 && !game.DialogSystem.IsOpen() )
        {
            ++levelState;
            // show game stuff
            GameObject.Find( "BG2" ).GetComponent<Renderer>().enabled = true;
            GameObject.Find( "MoraleBar" ).GetComponent<Renderer>().enabled = true;
            GameObject.Find( "MoraleBarTop" ).GetComponent<Renderer>().enabled = true;
        }
        else if( levelState == 17 && wavesDestroyed == 16 )
        {
            // At exactly 16 destroyed waves the first wave's WaitTime goes to 0. Victory then
            // needs 21 destroyed waves and dialog 14 to close.
            game.EnemyWaves[0].WaitTime = 0;
            ++levelState;
        }
        else if( levelState == 18 && wavesDestroyed == 21 )
        {
            LoadDialog( 14 );
            ++levelState;
        }
        else if( levelState == 19 && !game.DialogSystem.IsOpen() )
        {
            SetVictory( true );
            ++levelState;
        }
    }

    /// <summary>
    /// Level 4 brings Keith and Amy in together after the helicopter lands. It then waits on
    /// Keith's walk and levelTime, on 11 destroyed waves for the hints and on 27 for the closing
    /// dialog.
    /// </summary>
    private void Level4Actions()
    {
        if( levelState == 0 )
        {
            // State 0 places and locks the camera once. The helicopter wait happens in state 1.
            Camera.main.transform.position = new Vector3( game.Inn.GameObject_.transform.position.x, 50.0f, game.Inn.GameObject_.transform.position.z );
            Game.CameraLocked = true;
            helicopterCanMove = true;
            game.ClampCamera();
            ++levelState;
        }
        else if( levelState == 1 )
        {
            if( helicopterState == 4 )
            {
                Character keith = game.AddKeith( game.Grid[8,18], Quaternion.identity, "Keith" );
                keith.Movable = false;
                keith.TargetTile = game.Grid[8,19];
                keith.PathCoordinates = PathFinder.GetPathFinder().FindPath( game.Grid, keith.CurrentTile, keith.TargetTile, Character.NavigationType.Wall, false, keith );
                keith.StartMoving();

                // Amy is added at grid (9,17) and walks to (9,18) with Wall navigation. State 2
                // tests only Keith's walk, and it also needs levelTime above 2.5.
                Character amy = game.AddAmy( new Vector2( 9, 17 ), Quaternion.identity, "Amy" );
                amy.Movable = false;
                amy.TargetTile = game.Grid[9,18];
                amy.PathCoordinates = PathFinder.GetPathFinder().FindPath( game.Grid, amy.CurrentTile, amy.TargetTile, Character.NavigationType.Wall, false, amy );
                amy.StartMoving();
                ++levelState;
            }
        }
        else if( levelState == 2 && !game.Characters[keithListIndex].WalkEnabled && levelTime > 2.5f )
        {
            // Both heroes are freed through keithListIndex and amyListIndex, which must match the
            // characters added in state 1.
            Game.CameraLocked = false;
            LoadDialog( 15 );
            game.Characters[keithListIndex].Movable = true;
            game.Characters[amyListIndex].Movable = true;
            ++levelState;
        }
        else if( levelState == 3 && wavesDestroyed == 11 && !game.DialogSystem.IsOpen() )
        {
            // State 3 also needs dialog 15 to be closed. It sets the first wave's WaitTime to 5
            // and queues three hints, the last with an extra 0.131 argument.
            game.EnemyWaves[0].WaitTime = 5; // sandbox time
            PopHint( Language.TUT4_1, false, true, string.Empty, new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            PopHint( Language.TUT4_2, false, true, "Textures/UI/Tutorial_Zombiebomber", new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ) );
            PopHint( Language.TUT4_3, false, true, string.Empty, new Vector2( 0.296f * Screen.width, 0.388f * Screen.height ), 0.131f );
            ++levelState;
        }
        else if( levelState == 4 && wavesDestroyed == 27 )
        {
            LoadDialog( 44 );
            ++levelState;
        }
        else if( levelState == 5 && !game.DialogSystem.IsOpen() )
        {
            // After victory the state steps past every branch, so later calls do nothing.
            SetVictory( true );
            ++levelState;
        }
    }
}
