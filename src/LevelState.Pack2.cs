/*
 * Runs the scripted events of three levels, one method per level. Each method is a state machine
 * keyed on the shared levelState counter. Every call walks an else-if chain and runs at most one
 * branch, so a level moves forward at most one step per call and only while its method keeps being
 * invoked. Branches wait on shared inputs such as levelTime, levelStateTimer, wavesDestroyed,
 * enemyAmount, helicopterState or the dialog system's open state. They then act on the game by
 * spawning heroes, loading dialogs, moving the camera or starting coroutines, and bump levelState.
 * The pairs that set levelStateTimerEnabled and reset levelStateTimer decide where later timer
 * thresholds count from, so inserting a step needs care about their order.
 */
using UnityEngine;

public partial class LevelState : GameState
{
    //Pack2

    //Level1
    private void Pack2Level1Actions()
    {
        // State 0 runs on the first call. It locks the camera, lets the helicopter move, centres
        // the camera over the inn at height 50 and calls ClampCamera, then moves straight on to
        // the helicopter wait.
        if (levelState == 0)
        {
            Game.CameraLocked = true;
            helicopterCanMove = true;
            Camera.main.transform.position = new Vector3(game.Inn.GameObject_.transform.position.x, 50.0f, game.Inn.GameObject_.transform.position.z);
            game.ClampCamera();
            levelState++;
        }
        else if (levelState == 1)
        {
            // The heroes spawn only once helicopterState reaches 4. Until then this branch does
            // nothing and levelState stays 1, so every call re-checks it.
            if (helicopterState == 4)
            {
                // Keith and Godfrey are placed on grid tiles, but Amy is placed by a Vector2
                // coordinate. All three start with Movable false and are unlocked on the next
                // call, in state 2.
                game.AddKeith(game.Grid[7, 10], Quaternion.identity, "Keith").Movable = false;

                game.AddAmy(new Vector2(7.0f, 11.0f), Quaternion.identity, "Amy").Movable = false;

                game.AddGodfrey(game.Grid[7, 9], Quaternion.identity, "Godfrey").Movable = false;
                levelState++;
            }
        }
        else if (levelState == 2)
        {
            // Unlocks the three spawned heroes and also the character at kingListIndex, which this
            // method does not add. Each list index must already point at the right entry in
            // game.Characters.
            game.Characters[keithListIndex].Movable = true;
            game.Characters[amyListIndex].Movable = true;
            game.Characters[godfreyListIndex].Movable = true;
            game.Characters[kingListIndex].Movable = true;
            levelState++;
        }
        else if (levelState == 3 && levelTime > 7.0f)
        {
            // Runs only after levelTime passes 7 seconds. It frees the camera, sets the first
            // wave's WaitTime to 0 and opens dialog 55. It also stops and zeroes the step timer,
            // so the next timed step counts from zero.
            Game.CameraLocked = false;
            game.EnemyWaves[0].WaitTime = 0;
            LoadDialog(55);
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 4 && wavesDestroyed == 6)
        {
            // Fires when exactly 6 waves have been destroyed. Restarting the timer here makes
            // state 5 fire 17.4 seconds later, and the first wave's WaitTime is set back to 1.
            levelStateTimerEnabled = true;
            game.EnemyWaves[0].WaitTime = 1;
            levelState++;
        }
        else if (levelState == 5 && levelStateTimer > 17.4f)
        {
            // The particle object is kept in blueCloud2 because state 10 stops its emitter and
            // destroys it, so that step depends on this one having run. Its x and z (195, 120)
            // match where the camera jumps in state 7.
            blueCloud2 = (GameObject)Instantiate(Resources.Load("Prefabs/Particles/Universe"), new Vector3(195.0f, 20.0f, 120.0f), Quaternion.identity);
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 6 && wavesDestroyed == 12)
        {
            // Once 12 waves are destroyed, the timer restarts, and 2.5 seconds later state 7 moves
            // the camera to (195, 50, 120) and opens dialog 56.
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 7 && levelStateTimer > 2.5f)
        {
            Camera.main.transform.position = new Vector3(195.0f, 50.0f, 120.0f);
            game.ClampCamera();
            LoadDialog(56);
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 8 && game.DialogSystem.IsOpen() == false)
        {
            // Runs after dialog 56 closes. It sets the active profile's skill entries 8 and 11 to
            // 1, but only while entry 11 is still 0, so a profile that already has entry 11 keeps
            // its levels.
            if (Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[11] == 0)
            {
                Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[8] = 1;
                Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[11] = 1;
            }
            // The first wave's WaitTime is raised to 4 while the two new heroes arrive; state 15
            // lowers it back to 1.
            game.EnemyWaves[0].WaitTime = 4;

            // Pato goes to tile (8,14) unless a unit already stands there, in which case it is
            // placed on (9,14).
            if (game.Grid[8, 14].UnitEntity == null)
            {
                game.AddSpud(game.Grid[8, 14], Quaternion.identity, "Pato").Movable = false;
            }
            else
            {
                game.AddSpud(game.Grid[9, 14], Quaternion.identity, "Pato").Movable = false;
            }

            // The timer is re-enabled here and not reset until state 10 runs. State 9 therefore
            // waits 1.1 seconds and state 10 waits 3.4 seconds, both counted from this point.
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 9 && game.DialogSystem.IsOpen() == false && levelStateTimer > 1.1f)
        {
            // Uses the same occupied-tile choice as Pato, placing Carlos on (8,15) or else (9,15).
            if (game.Grid[8, 15].UnitEntity == null)
            {
                game.AddCarl(game.Grid[8, 15], Quaternion.identity, "Carlos").Movable = false;
            }
            else
            {
                game.AddCarl(game.Grid[9, 15], Quaternion.identity, "Carlos").Movable = false;
            }
            levelState++;
        }
        else if (levelState == 10 && levelStateTimer > 3.4f)
        {
            // Both newcomers walk to fixed tiles in row 13. Each gets a target tile and a
            // Wall-navigation path from PathFinder starting at its current tile, then StartMoving.
            // spudListIndex and carlListIndex must refer to the characters added in states 8 and
            // 9.
            game.Characters[spudListIndex].TargetTile = game.Grid[8, 13];
            game.Characters[spudListIndex].PathCoordinates = PathFinder.GetPathFinder().FindPath(game.Grid, game.Characters[spudListIndex].CurrentTile, game.Characters[spudListIndex].TargetTile, Character.NavigationType.Wall, false, game.Characters[spudListIndex]);
            game.Characters[spudListIndex].StartMoving();

            game.Characters[carlListIndex].TargetTile = game.Grid[9, 13];
            game.Characters[carlListIndex].PathCoordinates = PathFinder.GetPathFinder().FindPath(game.Grid, game.Characters[carlListIndex].CurrentTile, game.Characters[carlListIndex].TargetTile, Character.NavigationType.Wall, false, game.Characters[carlListIndex]);
            game.Characters[carlListIndex].StartMoving();

            // Stops and zeroes the timer, and stops the state 5 particle emitter. Destroy removes
            // that object after a 1.5-second delay rather than at once.
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            blueCloud2.GetComponent<ParticleEmitter>().emit = false;
            Destroy(blueCloud2, 1.5f);
            levelState++;
        }
        else if (levelState == 11)
        {
            // State 11 has no condition and no action; it uses up one call before state 12 starts
            // waiting for 22 destroyed waves.
            levelState++;
        }
        else if (levelState == 12 && wavesDestroyed == 22)
        {
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 13 && levelStateTimer > 0.4f)
        {
            // The timer restarted at state 12 runs through states 13 and 14 without a reset. This
            // step passes at 0.4 seconds, and state 14 opens dialog 57 at 1.3 seconds, both
            // counted from the 22nd destroyed wave.
            levelState++;
        }
        else if (levelState == 14 && levelStateTimer > 1.3f)
        {
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            LoadDialog(57);
            levelState++;
        }
        else if (levelState == 15 && game.DialogSystem.IsOpen() == false)
        {
            // After dialog 57 closes, it shows the hint, drops the wave WaitTime to 1, and makes
            // Pato and Carlos controllable after they were spawned with Movable false.
            this.PopHint(Language.TUT201_1, false, true);
            game.EnemyWaves[0].WaitTime = 1;
            game.Characters[spudListIndex].Movable = true;
            game.Characters[carlListIndex].Movable = true;
            levelState++;
        }
        else if (levelState == 16 && wavesDestroyed == 36)
        {
            // At 36 destroyed waves the first wave's WaitTime goes to 0. At 41 the timer restarts,
            // and dialog 58 opens one second later.
            game.EnemyWaves[0].WaitTime = 0;
            levelState++;
        }
        else if (levelState == 17 && wavesDestroyed == 41)
        {
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 18 && levelStateTimer > 1.0f)
        {
            LoadDialog(58);
            levelState++;
        }
        else if (levelState == 19 && game.DialogSystem.IsOpen() == false)
        {
            // Victory is set only after dialog 58 closes. The bump to 20 leaves no matching
            // branch, so later calls do nothing.
            SetVictory(true);
            levelState++;
        }
    }

    //Level2
    private void Pack2Level2Actions()
    {
        // Opens like the first level: state 0 locks the camera and places it over the inn, then
        // state 1 waits for helicopterState 4.
        if (levelState == 0)
        {
            Game.CameraLocked = true;
            helicopterCanMove = true;
            Camera.main.transform.position = new Vector3(game.Inn.GameObject_.transform.position.x, 50.0f, game.Inn.GameObject_.transform.position.z);
            game.ClampCamera();
            levelState++;
        }
        else if (levelState == 1)
        {
            if (helicopterState == 4)
            {
                // Five heroes are placed around columns 0 to 2 and rows 16 to 18, with Amy again
                // placed by a Vector2. Carlos and Pato are present from the start here, so state 2
                // unlocks six characters, including the one at kingListIndex.
                game.AddKeith(game.Grid[2, 17], Quaternion.identity, "Keith").Movable = false;

                game.AddAmy(new Vector2(2.0f, 18.0f), Quaternion.identity, "Amy").Movable = false;

                game.AddGodfrey(game.Grid[2, 16], Quaternion.identity, "Godfrey").Movable = false;

                game.AddCarl(game.Grid[1, 18], Quaternion.identity, "Carlos").Movable = false;

                game.AddSpud(game.Grid[0, 18], Quaternion.identity, "Pato").Movable = false;
                levelState++;
            }
        }
        else if (levelState == 2)
        {
            game.Characters[keithListIndex].Movable = true;
            game.Characters[amyListIndex].Movable = true;
            game.Characters[godfreyListIndex].Movable = true;
            game.Characters[kingListIndex].Movable = true;
            game.Characters[spudListIndex].Movable = true;
            game.Characters[carlListIndex].Movable = true;
            levelState++;
        }
        else if (levelState == 3 && levelTime > 7.0f)
        {
            // After levelTime passes 7 seconds, it frees the camera, opens dialog 66, and stops
            // and zeroes the timer, the same handoff as the first level's state 3.
            Game.CameraLocked = false;
            game.EnemyWaves[0].WaitTime = 0;
            LoadDialog(66);
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 4 && wavesDestroyed == 10)
        {
            // The level then runs the same pattern twice. When wavesDestroyed reaches a count (10,
            // then 16), the timer restarts. After 2 or 1 seconds a dialog opens (67, then 68) with
            // the timer stopped again, and the next state waits for that dialog to close.
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 5 && levelStateTimer > 2.0f)
        {
            LoadDialog(67);
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 6 && game.DialogSystem.IsOpen() == false)
        {
            // Sets the first wave's WaitTime to 0 once dialog 67 is closed, then waits for 16
            // destroyed waves.
            game.EnemyWaves[0].WaitTime = 0;
            levelState++;
        }
        else if (levelState == 7 && wavesDestroyed == 16)
        {
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 8 && levelStateTimer > 1.0f)
        {
            LoadDialog(68);
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 9 && game.DialogSystem.IsOpen() == false)
        {
            // Victory follows the closing of dialog 68, and levelState 10 matches no branch
            // afterwards.
            SetVictory(true);
            levelState++;
        }
    }

    //Level3
    private void Pack2Level3Actions()
    {
        if (levelState == 0)
        {
            // The antagonist is created in state 0 at world position (160, 2, 185) and tied to
            // tile (3,11). Later branches read it by casting game.Characters[lordAntagonistIndex]
            // to LordAntagonist, so that index must refer to it.
            game.AddLordAntagonist(new Vector3(160.0f, 2.0f, 185.0f), game.Grid[3, 11]);
            Game.CameraLocked = true;
            helicopterCanMove = true;
            Camera.main.transform.position = new Vector3(game.Inn.GameObject_.transform.position.x, 50.0f, game.Inn.GameObject_.transform.position.z);
            game.ClampCamera();
            levelState++;
        }
        else if (levelState == 1)
        {
            if (helicopterState == 4)
            {
                // Uses the same helicopter wait and spawn pattern as the other levels, with the
                // heroes placed around columns 12 and 13 and rows 19 to 21.
                game.AddKeith(game.Grid[12, 19], Quaternion.identity, "Keith").Movable = false;

                game.AddAmy(new Vector2(12.0f, 21.0f), Quaternion.identity, "Amy").Movable = false;

                game.AddGodfrey(game.Grid[12, 20], Quaternion.identity, "Godfrey").Movable = false;

                game.AddCarl(game.Grid[13, 19], Quaternion.identity, "Carlos").Movable = false;

                game.AddSpud(game.Grid[13, 20], Quaternion.identity, "Pato").Movable = false;
                levelState++;
            }
        }
        else if (levelState == 2)
        {
            game.Characters[keithListIndex].Movable = true;
            game.Characters[amyListIndex].Movable = true;
            game.Characters[godfreyListIndex].Movable = true;
            game.Characters[kingListIndex].Movable = true;
            game.Characters[spudListIndex].Movable = true;
            game.Characters[carlListIndex].Movable = true;
            levelState++;
        }

        else if (levelState == 3 && levelTime > 7.0f)
        {
            // Performs the same handoff as the other levels, but opens dialog 59.
            Game.CameraLocked = false;
            game.EnemyWaves[0].WaitTime = 0;
            LoadDialog(59);
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            levelState++;
        }

        else if (levelState == 4 && game.DialogSystem.IsOpen() && game.DialogSystem.MessagesLeft() == 12)
        {
            // Fires while dialog 59 is still open and reports exactly 12 messages left. It moves
            // the camera to tile (3,11) shifted 5 units on x, with Position2D.y used as the
            // camera's z. When the dialog closes, state 5 returns the camera to the inn.
            Camera.main.transform.position = new Vector3(game.Grid[3, 11].Position2D.x + 5.0f, 50.0f, game.Grid[3, 11].Position2D.y);
            game.ClampCamera();
            levelState++;
        }
        else if (levelState == 5 && game.DialogSystem.IsOpen() == false)
        {
            Camera.main.transform.position = new Vector3(game.Inn.GameObject_.transform.position.x, 50.0f, game.Inn.GameObject_.transform.position.z);
            game.ClampCamera();
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 6 && levelStateTimer > 0.9f)
        {
            // All three hints use the same screen point, scaled by screen size; on a 1920 by 1080
            // screen it is (568.32, 419.04).
            PopHint(Language.TUT203_1, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
            PopHint(Language.TUT203_2, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
            PopHint(Language.TUT203_3, false, true, string.Empty, new Vector2(0.296f * Screen.width, 0.388f * Screen.height));
            levelState++;
        }
        else if (levelState == 7)
        {
            // State 7 has no wait. It aims the camera at tile (3,13) and zeroes the timer, which
            // has stayed enabled since state 5.
            Camera.main.transform.position = new Vector3(game.Grid[3, 13].Position2D.x + 5.0f, 50.0f, game.Grid[3, 13].Position2D.y);
            game.ClampCamera();
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 8 && levelStateTimer > 1.0f)
        {
            // Each StartLordAttack runs on game as a coroutine, so it plays out while this method
            // keeps polling. Because the timer is zeroed here, the thresholds of states 9 to 14
            // (30, 58, 95, 125, 143 and 153 seconds) all count from this first attack.
            game.StartCoroutine(StartLordAttack(true, 5, Enemy.Type.CommonSkeleton, 1750, Language.FLC_1, Language.FLC_2, keithListIndex));
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 9 && levelStateTimer > 30.0f)
        {
            game.StartCoroutine(StartLordAttack(false, 4, Enemy.Type.CommonSkeleton, 1750, Language.FLC_3, Language.FLC_4, amyListIndex));
            levelState++;
        }
        else if (levelState == 10 && levelStateTimer > 58.0f)
        {
            game.StartCoroutine(StartLordAttack(true, 2, Enemy.Type.Blob, 1, Language.FLC_5, Language.FLC_6, godfreyListIndex));
            levelState++;
        }
        else if (levelState == 11 && levelStateTimer > 95.0f)
        {
            game.StartCoroutine(StartLordAttack(false, 1, Enemy.Type.Blob, 1, Language.FLC_7, Language.FLC_8, kingListIndex));
            levelState++;
        }
        else if (levelState == 12 && levelStateTimer > 125.0f)
        {
            game.StartCoroutine(StartLordAttack(false, 3, Enemy.Type.CommonSkeleton, 1100, string.Empty, string.Empty, kingListIndex));
            levelState++;
        }
        else if (levelState == 13 && levelStateTimer > 143.0f)
        {
            // Chooses a follow-up from the antagonist's health fraction. Below 0.85 it skips state
            // 14 without attacking. From 0.85 up to just under 0.90 it starts one attack and also
            // skips 14. Otherwise it attacks and goes to 14, which adds another wave at 153
            // seconds. For example, 0.87 fails the first test, passes the second and lands on
            // state 15.
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.85f)
            {
                levelState += 2;
            }
            else if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.90f)
            {
                game.StartCoroutine(StartLordAttack(false, 3, Enemy.Type.CommonSkeleton, 2000, string.Empty, string.Empty, kingListIndex));
                levelState += 2;
            }
            else if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() <= 1.00f)
            {
                game.StartCoroutine(StartLordAttack(false, 4, Enemy.Type.CommonSkeleton, 2000, string.Empty, string.Empty, kingListIndex));
                levelState++;
            }
        }
        else if (levelState == 14 && levelStateTimer > 153.0f)
        {
            game.StartCoroutine(StartLordAttack(true, 3, Enemy.Type.CommonSkeleton, 2050, string.Empty, string.Empty, kingListIndex));
            levelState++;
        }
        else if (levelState == 15 && enemyAmount < 2)
        {
            // Waits until fewer than 2 enemies remain. The timer is still running, so state 16's
            // 2-second check compares against time counted since the state 8 reset.
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 16 && levelStateTimer > 2.0f)
        {
            // Opens dialog 60 with the timer stopped and zeroed. It is re-enabled only after the
            // dialog closes, so the thresholds of states 18 to 23 count from that moment.
            LoadDialog(60);
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 17 && game.DialogSystem.IsOpen() == false)
        {
            Camera.main.transform.position = new Vector3(game.Grid[3, 12].Position2D.x + 5.0f, 50.0f, game.Grid[3, 12].Position2D.y);
            game.ClampCamera();
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 18 && levelStateTimer > 1.0f)
        {
            // Starts ZapKing as a coroutine one second after the camera moves to tile (3,12).
            game.StartCoroutine(ZapKing());
            levelState++;
        }
        else if (levelState == 19 && levelStateTimer > 5.0f)
        {
            game.StartCoroutine(StartLordAttack(true, 7, Enemy.Type.CommonSkeleton, 1450, Language.FLC_9, Language.FLC_10, kingListIndex));
            levelState++;
        }
        else if (levelState == 20 && levelStateTimer > 9.1f)
        {
            game.StartCoroutine(StartLordAttack(true, 2, Enemy.Type.CommonSkeleton, 1450, string.Empty, Language.FLC_11, kingListIndex));
            levelState++;
        }
        else if (levelState == 21 && levelStateTimer > 40.0f)
        {
            game.StartCoroutine(StartLordAttack(true, 6, Enemy.Type.CommonSkeleton, 1600, string.Empty, string.Empty, kingListIndex));
            levelState++;
        }
        else if (levelState == 22 && levelStateTimer > 70.0f)
        {
            // Uses the same health split as state 13, with thresholds 0.68 and 0.76. Both attack
            // branches start identical waves and differ only in whether state 23's extra attack at
            // 100 seconds follows.
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.68f)
            {
                levelState += 2;
            }
            else if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.76f)
            {
                game.StartCoroutine(StartLordAttack(false, 3, Enemy.Type.CommonSkeleton, 1750, string.Empty, string.Empty, kingListIndex));
                levelState += 2;
            }
            else if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() <= 1.00f)
            {
                game.StartCoroutine(StartLordAttack(false, 3, Enemy.Type.CommonSkeleton, 1750, string.Empty, string.Empty, kingListIndex));
                levelState++;
            }
        }
        else if (levelState == 23 && levelStateTimer > 100.0f)
        {
            game.StartCoroutine(StartLordAttack(true, 3, Enemy.Type.CommonSkeleton, 1750, string.Empty, string.Empty, kingListIndex));
            // Stops and zeroes the timer after this phase's last wave, so state 24 waits only for
            // enemyAmount to drop below 2.
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 24 && enemyAmount < 2)
        {
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 25 && levelStateTimer > 1.0f)
        {
            LoadDialog(61);
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 26 && game.DialogSystem.IsOpen() == false)
        {
            // After dialog 61 closes, the camera returns to tile (3,11) and the timer restarts.
            // One second later state 27 calls Heal on the antagonist, and the thresholds up to
            // state 32 count from here.
            Camera.main.transform.position = new Vector3(game.Grid[3, 11].Position2D.x + 5.0f, 50.0f, game.Grid[3, 11].Position2D.y);
            game.ClampCamera();
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 27 && levelStateTimer > 1.0f)
        {
            ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            levelState++;
        }
        else if (levelState == 28 && levelStateTimer > 4.0f)
        {
            // From here most timed steps first call Heal if the antagonist's health fraction is
            // under a floor, then start their attack. The floor is 0.30 in most steps and 0.35,
            // 0.25, 0.15 or 0.10 in later ones.
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.30f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }

            game.StartCoroutine(StartLordAttack(false, 1, Enemy.Type.CommonSkeleton, 1200, Language.FLC_12, Language.FLC_13, amyListIndex));
            levelState++;
        }
        else if (levelState == 29 && levelStateTimer > 7.8f)
        {
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.30f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }

            game.StartCoroutine(StartLordAttack(true, 3, Enemy.Type.CommonSkeleton, 1200, string.Empty, Language.FLC_14, keithListIndex));
            levelState++;
        }
        else if (levelState == 30 && levelStateTimer > 11.0f)
        {
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.30f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }

            game.StartCoroutine(StartLordAttack(false, 3, Enemy.Type.CommonSkeleton, 1200, string.Empty, Language.FLC_15, keithListIndex));
            // Raises hero damage through UpgradeAttackDamageHeroes with 1.5; later steps pass 2.8
            // and 15.0.
            UpgradeAttackDamageHeroes(1.5f);
            levelState++;
        }
        else if (levelState == 31 && levelStateTimer > 50.0f)
        {
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.30f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }

            // This call and several later ones pass an extra final argument of 100 that the
            // earlier calls omit.
            game.StartCoroutine(StartLordAttack(true, 4, Enemy.Type.CommonSkeleton, 2000, Language.FLC_16, string.Empty, keithListIndex, 100));
            levelState++;
        }
        else if (levelState == 32 && levelStateTimer > 65.6f)
        {
            // At 65.6 seconds it opens dialog 62 and stops and zeroes the timer.
            LoadDialog(62);
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 33 && game.DialogSystem.IsOpen() == false)
        {
            // After dialog 62 closes, it runs HealKing(10) and the 2.8 damage upgrade. The timer
            // stays off at zero, so state 34 waits only for enemyAmount under 2 and restarts it
            // there, and the thresholds of states 35 to 43 count from that restart.
            HealKing(10);
            UpgradeAttackDamageHeroes(2.8f);
            levelState++;
        }
        else if (levelState == 34 && enemyAmount < 2)
        {
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.30f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }

            game.StartCoroutine(StartLordAttack(true, 1, Enemy.Type.Blob, 220, string.Empty, Language.FLC_17, keithListIndex));
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 35 && levelStateTimer > 3.5f)
        {
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.30f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }

            HealKing(10);

            // Runs HealKing(10) again before this Blob wave. Across this phase, each Blob wave's
            // fourth argument rises, from 220 up to 605.
            game.StartCoroutine(StartLordAttack(true, 5, Enemy.Type.Blob, 300, string.Empty, Language.FLC_18, kingListIndex));
            levelState++;
        }
        else if (levelState == 36 && levelStateTimer > 10.0f)
        {
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.35f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }

            game.StartCoroutine(StartLordAttack(false, 3, Enemy.Type.Blob, 410, string.Empty, Language.FLC_19, kingListIndex));
            levelState++;
        }
        else if (levelState == 37 && levelStateTimer > 45.0f)
        {
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.30f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }

            game.StartCoroutine(StartLordAttack(false, 2, Enemy.Type.Blob, 530, string.Empty, Language.FLC_20, amyListIndex));
            levelState++;
        }
        else if (levelState == 38 && levelStateTimer > 49.0f)
        {
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.25f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }

            game.StartCoroutine(StartLordAttack(false, 1, Enemy.Type.Blob, 560, string.Empty, Language.FLC_21, keithListIndex));
            levelState++;
        }
        else if (levelState == 39 && levelStateTimer > 101.0f)
        {
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.15f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }

            game.StartCoroutine(StartLordAttack(true, 6, Enemy.Type.Blob, 605, string.Empty, Language.FLC_22, amyListIndex));
            levelState++;
        }
        else if (levelState == 40 && levelStateTimer > 160.0f)
        {
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.10f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }
            // At 160 seconds it returns the camera to tile (3,11) and starts ZapKing. The next
            // three attacks follow 3, 6.5 and 10 seconds later.
            Camera.main.transform.position = new Vector3(game.Grid[3, 11].Position2D.x + 5.0f, 50.0f, game.Grid[3, 11].Position2D.y);
            game.ClampCamera();
            game.StartCoroutine(ZapKing());
            levelState++;
        }
        else if (levelState == 41 && levelStateTimer > 163.0f)
        {
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.10f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }
            game.StartCoroutine(StartLordAttack(true, 1, Enemy.Type.Blob, 3000, string.Empty, Language.FLC_23, kingListIndex, 100));
            levelState++;
        }
        else if (levelState == 42 && levelStateTimer > 166.5f)
        {
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.10f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }
            game.StartCoroutine(StartLordAttack(true, 1, Enemy.Type.Blob, 3000, string.Empty, Language.FLC_24, keithListIndex, 100));
            levelState++;
        }
        else if (levelState == 43 && levelStateTimer > 170.0f)
        {
            if (((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.10f)
            {
                ((LordAntagonist)game.Characters[lordAntagonistIndex]).Heal();
            }

            HealKing(10);

            game.StartCoroutine(StartLordAttack(true, 5, Enemy.Type.Blob, 3000, string.Empty, Language.FLC_25, keithListIndex, 100));
            // After the third of those waves it runs HealKing(10) and stops the timer, so state 44
            // waits only for enemyAmount under 2.
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 44 && enemyAmount < 2)
        {
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 45 && levelStateTimer > 2.0f)
        {
            Camera.main.transform.position = new Vector3(game.Grid[3, 11].Position2D.x + 5.0f, 50.0f, game.Grid[3, 11].Position2D.y);
            game.ClampCamera();
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            // Opens dialog 63 with the timer stopped; state 46 restarts the timer only once the
            // dialog is closed.
            LoadDialog(63);
            levelState++;
        }
        else if (levelState == 46 && game.DialogSystem.IsOpen() == false)
        {
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 47 && levelStateTimer > 1.0f)
        {
            // TeleportKing moves the king to tile (7,11), while the camera centres on (8,11) plus
            // the usual 5-unit x offset.
            TeleportKing(game.Grid[7, 11]);
            Camera.main.transform.position = new Vector3(game.Grid[8, 11].Position2D.x + 5.0f, 50.0f, game.Grid[8, 11].Position2D.y);
            game.ClampCamera();
            levelState++;
        }
        else if (levelState == 48 && levelStateTimer > 2.0f)
        {
            // Stuns five characters with a value of 9999. Keith is not in this list. Amy is
            // released early, in state 55, through EndStun.
            game.Characters[kingListIndex].Stun(9999.0f);
            game.Characters[amyListIndex].Stun(9999.0f);
            game.Characters[spudListIndex].Stun(9999.0f);
            game.Characters[carlListIndex].Stun(9999.0f);
            game.Characters[godfreyListIndex].Stun(9999.0f);
            levelState++;
        }
        else if (levelState == 49 && levelStateTimer > 4.5f)
        {
            LoadDialog(64);
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            levelState++;
        }
        else if (levelState == 50 && game.DialogSystem.IsOpen() == false)
        {
            // After dialog 64 closes, it applies the 15.0 damage upgrade and restarts the timer
            // for the waves at 1.6, 12.5 and 50 seconds.
            UpgradeAttackDamageHeroes(15.0f);
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 51 && levelStateTimer > 1.6f)
        {
            game.StartCoroutine(StartLordAttack(true, 6, Enemy.Type.CommonSkeleton, 1750, string.Empty, Language.FLC_26, keithListIndex));
            levelState++;
        }
        else if (levelState == 52 && levelStateTimer > 12.5f)
        {
            game.StartCoroutine(StartLordAttack(false, 6, Enemy.Type.CommonSkeleton, 1750, string.Empty, string.Empty, keithListIndex));
            levelState++;
        }
        else if (levelState == 53 && levelStateTimer > 50.0f)
        {
            // This Blob attack passes 0 as the fourth argument, unlike every other call.
            game.StartCoroutine(StartLordAttack(true, 1, Enemy.Type.Blob, 0, string.Empty, string.Empty, keithListIndex));
            levelState++;
        }
        else if (levelState == 54 && levelStateTimer > 65.0f)
        {
            // At 65 seconds it stops the timer and opens dialog 65.
            levelStateTimerEnabled = false;
            levelStateTimer = 0.0f;
            LoadDialog(65);
            levelState++;
        }
        else if (levelState == 55 && game.DialogSystem.IsOpen() && game.DialogSystem.MessagesLeft() == 5)
        {
            // Runs while dialog 65 is still open with exactly 5 messages left. It moves the camera
            // to Amy's previousPosition and ends the stun she received in state 48.
            Camera.main.transform.position = new Vector3(game.Characters[amyListIndex].previousPosition.x, 50.0f, game.Characters[amyListIndex].previousPosition.z);
            game.ClampCamera();
            game.Characters[amyListIndex].EndStun();
            levelState++;
        }
        else if (levelState == 56 && game.DialogSystem.IsOpen() == false)
        {
            levelStateTimerEnabled = true;
            levelState++;
        }
        else if (levelState == 57 && levelStateTimer > 7.4f)
        {
            // The two final Blob waves start 7.4 and 7.5 seconds after dialog 65 closes.
            game.StartCoroutine(StartLordAttack(true, 7, Enemy.Type.Blob, 9999, string.Empty, string.Empty, keithListIndex, 100));
            levelState++;
        }
        else if (levelState == 58 && levelStateTimer > 7.5f)
        {
            game.StartCoroutine(StartLordAttack(false, 7, Enemy.Type.Blob, 9999, string.Empty, string.Empty, keithListIndex, 100));
            levelState++;
        }
        else if (levelState == 59 && ((LordAntagonist)game.Characters[lordAntagonistIndex]).HitpointsPercentage() < 0.05f)
        {
            // The last state ignores the timer. It checks the antagonist's health fraction on each
            // call and sets victory once it drops under 0.05; levelState 60 matches no branch
            // afterwards.
            SetVictory(true);
            levelState++;
        }
    }
}
