using System;
using System.Collections;
using PreviewLabs;
using UnityEngine;

public partial class LevelState : GameState
{
	/// <summary>
	/// Seconds between siege waves, before one more for each enemy inside.
	/// </summary>
	private const float SIEGE_MODE_WAVE_INTERVAL = 15.0F;

	/// <summary>
	/// A morale bonus round multiplies the heroes' attack speed, damage or range by this, while the
	/// full bar empties over MORALE_BONUS_ROUND seconds.
	/// </summary>
	private const float MORALE_BONUS = 1.5F;
	private const float MORALE_BONUS_ROUND = 10.0F;

	/// <summary>
	/// False while a comic page hides the result screen of a won level.
	/// </summary>
	private bool showResultScreen;

	/// <summary>
	/// Leaving the level takes its units and its in-game UI away and lets time run at its own speed.
	/// </summary>
	public override IEnumerator Exit()
	{
		Time.timeScale = 1;
		game.RemoveCharacters();
		UnityEngine.Object.Destroy(inGameUI);
		UnityEngine.Object.Destroy(constructionPanel);
		RemoveWalls();
		UnityEngine.Object.Destroy(helicopter);
		yield break;
	}

	/// <summary>
	/// The finger going down on a hero or the King takes him (activeCharacter); released on another
	/// tile it sends him there along his own kind of path, with a mark on each tile, unless he may
	/// not move. Released on his own tile he stays chosen, and a hero opens his action circle.
	/// lastActiveCharacter is the one the last touch held, or null, from its start, so the release
	/// read earlier in the frame knows it.
	/// </summary>
	private void ChangeCharacterPosition()
	{
		if (UseActionCircle())
		{
			return;
		}
		Tile touchedTile = TileAtScreenPoint(Input.mousePosition);
		if (Input.GetMouseButtonDown(0))
		{
			activeCharacter = lastActiveCharacter = touchedTile == null ? null : touchedTile.UnitEntity;
			lastCharacterChangeTouchPosition = Game.InvertedScreenPosition();
		}
		if (Input.GetMouseButtonUp(0))
		{
			if (activeCharacter != null && touchedTile != null && touchedTile != activeCharacter.CurrentTile)
			{
				if (activeCharacter.Movable)
				{
					MoveCharacter(activeCharacter, touchedTile);
				}
				activeCharacter = null;
			}
			else if (activeCharacter is Hero && touchedTile == activeCharacter.CurrentTile)
			{
				((Hero)activeCharacter).OpenActionCircle();
			}
		}
	}

	private void MoveCharacter(Character character, Tile tile)
	{
		character.ClearPathMarks();
		character.TargetTile = tile;
		UpdateCharacterPath(character);
		foreach (Vector2 step in character.PathCoordinates)
		{
			GameObject mark = (GameObject)Instantiate(Resources.Load("Prefabs/UI/PathMark"), Game.GetMapPosition(game.Grid[(int)step.x, (int)step.y].WorldPosition, 0.02f), Quaternion.identity);
			mark.name = "PathMark";
			character.PathMarks.Add(mark);
		}
		character.StartMoving();
	}

	/// <summary>
	/// The tile under a point of the screen, or null off the map.
	/// </summary>
	private Tile TileAtScreenPoint(Vector3 screenPoint)
	{
		Vector3 world = Camera.main.ScreenToWorldPoint(screenPoint);
		int x = Mathf.RoundToInt(world.x / Tile.SIZE);
		int y = Mathf.RoundToInt(world.z / Tile.SIZE);
		if (x < 0 || y < 0 || x > game.Grid.GetUpperBound(0) || y > game.Grid.GetUpperBound(1))
		{
			return null;
		}
		return game.Grid[x, y];
	}

	/// <summary>
	/// A power orb on the character's tile is found: its object goes and it counts once for this
	/// level. It stays in game.PowerOrbs, where level 1's script finds it.
	/// </summary>
	private void CheckForPowerOrb(Character character)
	{
		foreach (PowerOrb orb in game.PowerOrbs)
		{
			if (orb.GameObject_ != null && orb.GridCoordinates == character.CurrentTile.GridPosition)
			{
				UnityEngine.Object.Destroy(orb.GameObject_);
				orb.GameObject_ = null;
				tempBlueOrbs++;
				return;
			}
		}
	}

	/// <summary>
	/// Rubble on the character's tile is picked up, one for building.
	/// </summary>
	private void CheckForRubble(Character character)
	{
		if (character.CurrentTile.Rubble != null)
		{
			UnityEngine.Object.Destroy(character.CurrentTile.Rubble);
			character.CurrentTile.Rubble = null;
			rubble++;
		}
	}

	/// <summary>
	/// Amy, teleported, collects what lies on her new tile.
	/// </summary>
	private IEnumerator CheckItemsAmy()
	{
		CheckForPowerOrb(game.Characters[amyListIndex]);
		CheckForRubble(game.Characters[amyListIndex]);
		yield break;
	}

	/// <summary>
	/// Leaves building mode; the panel shows collapsed.
	/// </summary>
	private void CloseConstructionPanel()
	{
		constructionMode = false;
		constructionPanel.GetComponent<Sprite>().PlayAnim(0);
		ClearBuildMarks();
	}

	private void DisableConstructionPanel()
	{
		constructionPanel.active = false;
	}

	private void DisableInGameUI()
	{
		inGameUI.active = false;
	}

	/// <summary>
	/// Building mode: a finger put down on a marked tile lays a wall there and on each marked tile
	/// it is dragged across, one rubble each, until it lifts; "Close" leaves building mode.
	/// </summary>
	private void EditGrid()
	{
		Vector2 touch = Game.InvertedScreenPosition();
		if (Input.GetMouseButtonUp(0) && closeButtonRect.Contains(touch))
		{
			CloseConstructionPanel();
			UnFreezeTheScene(false);
			EnableInGameUI();
			return;
		}
		Tile tile = TileAtScreenPoint(Input.mousePosition);
		if (Input.GetMouseButtonDown(0))
		{
			bool onPanel = constructionButtonRect.Contains(touch) || closeButtonRect.Contains(touch);
			readyToBuildNewWall = !onPanel && tile != null && approvedTilesForBuild.Contains(tile.GridPosition);
			lastBuildTile = tile;
			if (readyToBuildNewWall)
			{
				LayWall(tile);
			}
		}
		readyToBuildNewWall = readyToBuildNewWall && Input.GetMouseButton(0);
		while (readyToBuildNewWall && tile != null && lastBuildTile != tile)
		{
			lastBuildTile = StepTowards(lastBuildTile, tile);
			LayWall(lastBuildTile);
		}
	}

	private void EnableConstructionPanel()
	{
		constructionPanel.active = true;
	}

	private void EnableInGameUI()
	{
		inGameUI.active = true;
	}

	/// <summary>
	/// The fight of a hero or the King, from a dialog's or the hints' end until the next dialog or
	/// hint shows, the level ends or he leaves it: unless frozen or stunned he hits the nearest enemy in his range, once
	/// every AttackSpeed seconds. A hit does his damage, twice on a critical hit, less what the
	/// enemy's armor stops; a morale bonus round quickens, strengthens or widens it.
	/// </summary>
	private IEnumerator FindNearestOpponentForHero(Character hero)
	{
		Warrior warrior = (Warrior)hero;
		while (Fights(hero))
		{
			Enemy opponent = warrior.Frozen || hero.StunnedTime > 0 ? null : NearestEnemy(hero, warrior.Range * rangeBonus);
			if (opponent == null)
			{
				yield return null;
				continue;
			}
			float damage = hero.AttackDamage * damageBonus * (1 - opponent.Armor);
			if (hero is Hero && UnityEngine.Random.value < ((Hero)hero).CriticalChance)
			{
				damage *= 2;
			}
			opponent.HitPoints -= Mathf.RoundToInt(damage);
			for (float wait = hero.AttackSpeed / speedBonus; wait > 0 && Fights(hero); wait -= Time.deltaTime)
			{
				yield return null;
			}
		}
	}

	/// <summary>
	/// Each hero and the King start to fight, where no dialog's end starts them.
	/// </summary>
	private void StartFights()
	{
		foreach (Character character in game.Characters)
		{
			if (character is Hero || character is King)
			{
				game.StartCoroutine(FindNearestOpponentForHero(character));
			}
		}
	}

	private bool Fights(Character hero)
	{
		return game.Characters.Contains(hero) && !game.DialogSystem.IsOpen() && !MessageSystem.GetMessageSystem().isShowing() && !victory && !defeated;
	}

	private Enemy NearestEnemy(Character hero, float range)
	{
		Enemy nearest = null;
		float nearestDistance = range * range;
		foreach (Character character in game.Characters)
		{
			float distance = (character.Position2D - hero.Position2D).sqrMagnitude;
			if (character is Enemy && ((Enemy)character).HitPoints > 0 && distance <= nearestDistance)
			{
				nearest = (Enemy)character;
				nearestDistance = distance;
			}
		}
		return nearest;
	}

	/// <summary>
	/// Every warrior stands still and no wave comes, for a special move as for a menu.
	/// </summary>
	private void FreezeTheScene(bool forSpecialMove)
	{
		SetSceneFrozen(true);
	}

	private void SetSceneFrozen(bool frozen)
	{
		foreach (Character character in game.Characters)
		{
			if (character is Warrior)
			{
				((Warrior)character).Frozen = frozen;
			}
		}
		holdEnemyWaves = frozen;
	}

	/// <summary>
	/// The King gets back amount hit points, up to his full health.
	/// </summary>
	private void HealKing(int amount)
	{
		King king = (King)game.Characters[kingListIndex];
		king.HitPoints = Math.Min(king.StartHitPoints, king.HitPoints + amount);
	}

	private void LoadDialog(int dialogNumber)
	{
		game.DialogSystem.Open(dialogNumber);
	}

	/// <summary>
	/// Enters building mode; the panel shows open.
	/// </summary>
	private void OpenConstructionPanel()
	{
		constructionMode = true;
		constructionPanel.GetComponent<Sprite>().PlayAnim(1);
		MarkTilesForBuild();
	}

	/// <summary>
	/// Queues a hint at position (GUI pixels), with the texture at texturePath when one is given and
	/// the hand pointing there when scale is above 0; a tutorial hint asks for a tap to continue.
	/// Every script passes stayOpen false: each hint here closes on its tap.
	/// </summary>
	private void PopHint(string text, bool stayOpen = false, bool tutorial = false, string texturePath = "", Vector2 position = default(Vector2), float scale = 0)
	{
		Hint hint = new Hint();
		hint.Text = text;
		hint.Tutorial = tutorial;
		hint.Texture = texturePath == string.Empty ? null : (Texture)Resources.Load(texturePath);
		hint.Position = position;
		hint.Scale = scale;
		MessageSystem.GetMessageSystem().Add(hint);
	}

	/// <summary>
	/// The camera over the King, as far as the map allows.
	/// </summary>
	private void PositionCamera()
	{
		Vector3 king = game.Characters[kingListIndex].GameObject_.transform.position;
		Camera.main.transform.position = new Vector3(king.x, Camera.main.transform.position.y, king.z);
		game.ClampCamera();
	}

	/// <summary>
	/// Plays the level again from its start, at normal speed: what the last try left is cleared and
	/// Init lays the level out anew.
	/// </summary>
	private void Restart()
	{
		Time.timeScale = 1;
		doubleSpeed = false;
		GameObject.Find("FastForward").GetComponent<Sprite>().PlayAnim(0);
		levelState = 0;
		enemiesDestroyed = 0;
		wavesDestroyed = 0;
		moralebarPoints = 0;
		activeEnemyWaves.Clear();
		foreach (SkeletonBomb bomb in skeletonBombs)
		{
			UnityEngine.Object.Destroy(bomb.GameObject_);
		}
		skeletonBombs.Clear();
		comicPage = null;
		UnityEngine.Object.Destroy(blueCloud);
		UnityEngine.Object.Destroy(blueCloud2);
		RemoveWalls();
		keithListIndex = amyListIndex = godfreyListIndex = crazyListIndex = spudListIndex = carlListIndex = lordAntagonistIndex = -1;
		game.StartCoroutine(Init());
	}

	/// <summary>
	/// Keeps the siege's result in the active profile's slot: the waves survived and the orbs earned.
	/// </summary>
	private void SaveLevelData()
	{
		PlayerPrefs.SetInt(Profile.Key(Game.ACTIVE_PROFILE_INDEX, "Siege" + game.LevelNumber + "Waves"), wavesDestroyed);
		PlayerPrefs.SetInt(Profile.Key(Game.ACTIVE_PROFILE_INDEX, "Siege" + game.LevelNumber + "Orbs"), tempBlueOrbs + game.WaveBonus);
		PlayerPrefs.Flush();
	}

	/// <summary>
	/// The level is won; showResults false hides the result screen while a comic page shows.
	/// </summary>
	private void SetVictory(bool showResults)
	{
		showResultScreen = showResults;
		if (!victory)
		{
			victory = true;
			KeepOrbsFound();
		}
	}

	/// <summary>
	/// At the level's end the orbs found, and in Siege Mode those its waves earned, go into the
	/// profile, which is saved; the result screen starts.
	/// </summary>
	private void KeepOrbsFound()
	{
		Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].BlueOrbs += tempBlueOrbs + game.WaveBonus;
		Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].Save();
		waitTimeBeforeFinalScreen = 0;
		finalScreenTime = 0;
	}

	/// <summary>
	/// A sapper's bomb goes off at position; with damageUnits the enemies and the King within
	/// BOMB_RADIUS lose BOMB_DAMAGE hit points.
	/// </summary>
	private void SkeletonBomberEffect(Vector3 position, bool damageUnits)
	{
		Instantiate(skeletonBomParticle, position, Quaternion.identity);
		foreach (Character character in game.Characters)
		{
			if (damageUnits && (character.Position2D - new Vector2(position.x, position.z)).sqrMagnitude < BOMB_RADIUS * BOMB_RADIUS)
			{
				if (character is Enemy)
				{
					((Enemy)character).HitPoints -= BOMB_DAMAGE;
				}
				else if (character is King)
				{
					((King)character).HitPoints -= BOMB_DAMAGE;
				}
			}
		}
	}

	/// <summary>
	/// The lord's attack: he shouts lordShout; LORD_ATTACK_DELAY seconds later the hero at heroIndex
	/// shouts heroShout and unitCount enemies of unitType, each with hitPointsPercent hundredths of
	/// its kind's hit points, come out on the tile left or right of the lord and chase the King, one
	/// every delayPercent hundredths of a second (all at once at 0). An empty shout is not shown.
	/// The attack ends when the lord leaves the level.
	/// </summary>
	private IEnumerator StartLordAttack(bool fromLeft, int unitCount, Enemy.Type unitType, int hitPointsPercent, string lordShout, string heroShout, int heroIndex, int delayPercent = 0)
	{
		Character lord = game.Characters[lordAntagonistIndex];
		PopShout(lordShout, lord);
		yield return new WaitForSeconds(LORD_ATTACK_DELAY);
		if (!game.Characters.Contains(lord))
		{
			yield break;
		}
		PopShout(heroShout, game.Characters[heroIndex]);
		Tile tile = game.Grid[(int)lord.CurrentTile.GridPosition.x + (fromLeft ? -1 : 1), (int)lord.CurrentTile.GridPosition.y];
		for (int i = 0; i < unitCount && game.Characters.Contains(lord); i++)
		{
			Enemy enemy = game.AddEnemy(unitType, tile, 1, null);
			enemy.HitPoints = enemy.StartHitPoints = enemy.StartHitPoints * hitPointsPercent / 100;
			UpdateCharacterPath(enemy);
			enemy.StartChasingKing();
			if (delayPercent > 0)
			{
				yield return new WaitForSeconds(delayPercent / 100.0F);
			}
		}
	}

	private void PopShout(string text, Character speaker)
	{
		if (text.Length > 0)
		{
			game.DialogSystem.AddPopup(text, SHOUT_TIME, speaker);
		}
	}

	/// <summary>
	/// The next of the level's waves enters at its gate once its wait has passed since the last.
	/// </summary>
	private void StartNextEnemyWave()
	{
		RemoveDestroyedEnemies();
		if (holdEnemyWaves || game.EnemyWaves.Count == 0 || levelTime - lastWaveTime < game.EnemyWaves[0].WaitTime)
		{
			return;
		}
		EnemyWave enemyWave = game.EnemyWaves[0];
		game.EnemyWaves.RemoveAt(0);
		ActiveEnemyWave wave = AddActiveEnemyWave();
		foreach (Enemy.Type type in enemyWave.Enemies)
		{
			AddChasingEnemy(type, game.Gates[enemyWave.Gate], wave);
		}
		game.Gates[enemyWave.Gate].Open();
	}

	/// <summary>
	/// Endless waves of the unlocked enemy types, taken in turn until the wave has
	/// siegeModeWaveTotalHitpoints; the next wave asks a fifth more than this one has and comes from
	/// the next gate. The next wave waits SIEGE_MODE_WAVE_INTERVAL seconds and one more for each enemy
	/// inside when this one came.
	/// </summary>
	private void StartSiegeModeWave()
	{
		RemoveDestroyedEnemies();
		if (holdEnemyWaves || siegeModeUnitsAvailable.Count == 0 || levelTime - lastWaveTime < siegeModeWaveWaitTime)
		{
			return;
		}
		Gate gate = game.Gates[wavesSpawned % game.Gates.Count];
		ActiveEnemyWave wave = AddActiveEnemyWave();
		int hitPoints = 0;
		while (hitPoints < siegeModeWaveTotalHitpoints)
		{
			hitPoints += AddChasingEnemy(siegeModeUnitsAvailable[wave.Enemies.Count % siegeModeUnitsAvailable.Count], gate, wave).HitPoints;
		}
		gate.Open();
		siegeModeWaveTotalHitpoints = hitPoints + hitPoints / 5;
		siegeModeUnitsInside = 0;
		foreach (Character character in game.Characters)
		{
			if (character is Enemy)
			{
				siegeModeUnitsInside++;
			}
		}
		siegeModeWaveWaitTime = SIEGE_MODE_WAVE_INTERVAL + siegeModeUnitsInside;
	}

	private ActiveEnemyWave AddActiveEnemyWave()
	{
		ActiveEnemyWave wave = new ActiveEnemyWave(levelTime);
		activeEnemyWaves.Add(wave);
		lastWaveTime = levelTime;
		wavesSpawned++;
		game.WaveNumber++;
		return wave;
	}

	private Enemy AddChasingEnemy(Enemy.Type type, Gate gate, ActiveEnemyWave wave)
	{
		Enemy enemy = game.AddEnemy(type, game.Grid[(int)gate.GridCoordinates.x, (int)gate.GridCoordinates.y], 1, wave);
		UpdateCharacterPath(enemy);
		enemy.StartChasingKing();
		return enemy;
	}

	/// <summary>
	/// Enemies without hit points leave the level, each kill adding morale, once a bomber zombie has
	/// stunned those near it; a sapper's bomb stays. A wave whose last enemy is gone, killed or taken
	/// away by a script, is destroyed, and earns an orb in Siege Mode. The King without hit points loses.
	/// </summary>
	private void RemoveDestroyedEnemies()
	{
		if (((King)game.Characters[kingListIndex]).HitPoints <= 0)
		{
			defeated = true;
			showResultScreen = true;
			KeepOrbsFound();
			return;
		}
		for (int i = game.Characters.Count - 1; i >= 0; --i)
		{
			Enemy enemy = game.Characters[i] as Enemy;
			if (enemy != null && enemy.HitPoints <= 0 && !enemy.ReadyToStun)
			{
				if (enemy is BomberSkeleton)
				{
					DropBomb((BomberSkeleton)enemy);
				}
				game.RemoveCharacter(enemy);
				if (enemy is LordAntagonist)
				{
					lordAntagonistIndex = -1;
				}
				enemiesDestroyed++;
				UpdateMorale(1);
			}
		}
		foreach (ActiveEnemyWave wave in activeEnemyWaves)
		{
			wave.Enemies.RemoveAll(enemy => !game.Characters.Contains(enemy));
			if (!wave.Destroyed && wave.Enemies.Count == 0)
			{
				wave.Destroyed = true;
				wavesDestroyed++;
				if (game.SiegeMode)
				{
					game.WaveBonus++;
				}
			}
		}
	}

	/// <summary>
	/// The King stands on tile at once, his walk and its marks gone; the enemies take new paths to
	/// him.
	/// </summary>
	private void TeleportKing(Tile tile)
	{
		game.Characters[kingListIndex].Teleport(tile);
		UpdateAllCharacterPaths(true, false);
	}

	private void UnFreezeTheScene(bool forSpecialMove)
	{
		SetSceneFrozen(false);
	}

	/// <summary>
	/// Enemies chasing the King take a new path at their next tile, or at once when they stand;
	/// heroes on their way take a new path at once.
	/// </summary>
	private void UpdateAllCharacterPaths(bool enemies, bool heroes)
	{
		foreach (Character character in game.Characters)
		{
			bool chasing = character is Enemy && ((Enemy)character).State_ == Enemy.State.ChasingKing;
			if (enemies && chasing && character.WalkEnabled)
			{
				((Enemy)character).MustUpdatePath = true;
			}
			else if ((enemies && chasing) || (heroes && character is Hero && character.WalkEnabled))
			{
				UpdateCharacterPath(character);
				character.StartMoving();
			}
		}
	}

	/// <summary>
	/// A path from the character's tile to its target tile, the King's tile for an enemy, by the
	/// character's own navigation. An enemy that units keep from every way to the King walks up to
	/// them, where it is held up.
	/// </summary>
	private void UpdateCharacterPath(Character character)
	{
		if (character is Enemy)
		{
			character.TargetTile = game.Characters[kingListIndex].CurrentTile;
		}
		character.PathCoordinates = PathFinder.GetPathFinder().FindPath(game.Grid, character.CurrentTile, character.TargetTile, ((Warrior)character).NavigationType_, false, character);
		if (character is Enemy && character.PathCoordinates.Count == 0)
		{
			character.PathCoordinates = PathFinder.GetPathFinder().FindPath(game.Grid, character.CurrentTile, character.TargetTile, ((Warrior)character).NavigationType_, true, character);
		}
	}

	/// <summary>
	/// Fills the morale bar, unless a bonus round is emptying it; a full bar starts a bonus round.
	/// </summary>
	private void UpdateMorale(int amount)
	{
		if (bonusType != BonusType.None)
		{
			return;
		}
		moralebarPoints = Mathf.Clamp(moralebarPoints + amount, 0, moraleBarMax);
		if (moralebarPoints == moraleBarMax)
		{
			game.StartCoroutine(MoraleBonusRound());
		}
	}

	/// <summary>
	/// A round of one bonus, speed, damage or range, taken at random, while the bar empties.
	/// </summary>
	private IEnumerator MoraleBonusRound()
	{
		bonusType = (BonusType)UnityEngine.Random.Range(1, 4);
		speedBonus = bonusType == BonusType.Speed ? MORALE_BONUS : 1.0F;
		damageBonus = bonusType == BonusType.Damage ? MORALE_BONUS : 1.0F;
		rangeBonus = bonusType == BonusType.Range ? MORALE_BONUS : 1.0F;
		while (moralebarPoints > 0)
		{
			yield return new WaitForSeconds(MORALE_BONUS_ROUND / moraleBarMax);
			moralebarPoints = Mathf.Clamp(moralebarPoints - 1, 0, moraleBarMax);
		}
		bonusType = BonusType.None;
		speedBonus = damageBonus = rangeBonus = 1.0F;
	}

	/// <summary>
	/// Every hero hits multiplier times as hard as his stats say, from now on in this try.
	/// </summary>
	private void UpgradeAttackDamageHeroes(float multiplier)
	{
		foreach (Character character in game.Characters)
		{
			if (character.GetType().BaseType == typeof(Hero))
			{
				character.SetDamageMultiplier(multiplier);
			}
		}
	}

	/// <summary>
	/// The lord's fireball flies from him to the King at FIREBALL_SPEED and costs him ZAP_DAMAGE hit
	/// points; it is gone if the King leaves the level first.
	/// </summary>
	private IEnumerator ZapKing()
	{
		Character king = game.Characters[kingListIndex];
		fireBall = (GameObject)Instantiate(Resources.Load("Prefabs/Particles/Fireball"), game.Characters[lordAntagonistIndex].GameObject_.transform.position, Quaternion.identity);
		fireBall.name = "Fireball";
		while (game.Characters.Contains(king) && (fireBall.transform.position - king.GameObject_.transform.position).sqrMagnitude > 0.0001F)
		{
			fireBall.transform.position = Vector3.MoveTowards(fireBall.transform.position, king.GameObject_.transform.position, FIREBALL_SPEED * Time.deltaTime);
			yield return null;
		}
		UnityEngine.Object.Destroy(fireBall);
		if (game.Characters.Contains(king))
		{
			((King)king).HitPoints -= ZAP_DAMAGE;
		}
	}

	/// <summary>
	/// The lord's units come LORD_ATTACK_DELAY seconds after his shout; a shout shows SHOUT_TIME
	/// seconds. His fireball flies FIREBALL_SPEED units a second and costs the King ZAP_DAMAGE.
	/// </summary>
	private const float LORD_ATTACK_DELAY = 1.0F;
	private const float SHOUT_TIME = 3.0F;
	private const float FIREBALL_SPEED = 60.0F;
	private const int ZAP_DAMAGE = 50;

	/// <summary>
	/// The helicopter comes from HELICOPTER_DISTANCE units south-east of the Inn at HELICOPTER_HEIGHT,
	/// its rotor slows for HELICOPTER_LANDING seconds on the ground, and it stays HELICOPTER_STAY
	/// seconds before it takes off.
	/// </summary>
	private const float HELICOPTER_DISTANCE = 30.0F;
	private const float HELICOPTER_HEIGHT = 10.0F;
	private const float HELICOPTER_LANDING = 1.0F;
	private const float HELICOPTER_STAY = 2.0F;

	/// <summary>
	/// The helicopter's state machine, run each frame while helicopterCanMove:
	/// 0 it appears away from the Inn; 1 it flies over the Inn at HELICOPTER_SPEED; 2 it comes down
	/// onto it; 3 its rotor runs down; 4 it has landed, and the level scripts let the heroes out;
	/// HELICOPTER_STAY seconds later it takes off (5) and flies off, as level 1's state 20 flies
	/// it, until it is 60 units from the Inn and gone (6). In level 1 it stays landed: Keith leaves
	/// in it when the script says so.
	/// </summary>
	private void UpdateHelicopter()
	{
		Vector3 inn = Game.GetMapPosition(game.Inn.GameObject_.transform.position, 0.1F);
		Vector3 overInn = Game.GetMapPosition(inn, HELICOPTER_HEIGHT);
		if (helicopterState == 0)
		{
			UnityEngine.Object.Destroy(helicopter);
			helicopter = (GameObject)Instantiate(Resources.Load("Prefabs/Props/Helicopter"), overInn + new Vector3(0.5F, 0, -1) * HELICOPTER_DISTANCE, Quaternion.identity);
			helicopter.name = "Helicopter";
			helicopter.GetComponent<Sprite>().PlayAnim(0);
			helicopterState = 1;
		}
		else if (helicopterState == 1 || helicopterState == 2)
		{
			Vector3 target = helicopterState == 1 ? overInn : inn;
			helicopter.transform.position = Vector3.MoveTowards(helicopter.transform.position, target, HELICOPTER_SPEED * Time.deltaTime);
			if ((helicopter.transform.position - target).sqrMagnitude < 0.0001F)
			{
				helicopterState++;
				helicopterWaitTime = 0;
			}
		}
		else if (helicopterState == 3 || helicopterState == 4)
		{
			helicopterWaitTime += Time.deltaTime;
			if (helicopterWaitTime > (helicopterState == 3 ? HELICOPTER_LANDING : HELICOPTER_STAY) && (helicopterState == 3 || game.LevelNumber != 1))
			{
				helicopterState++;
				helicopterWaitTime = 0;
			}
		}
		else if (helicopterState == 5)
		{
			helicopter.transform.Translate(new Vector3(-0.5F, 0, 1) * Time.deltaTime * HELICOPTER_SPEED * 3.0F);
			if ((helicopter.transform.position - inn).sqrMagnitude > Mathf.Pow(60.0F, 2.0F))
			{
				UnityEngine.Object.Destroy(helicopter);
				helicopterState = 6;
			}
		}
	}

	// Building mode

	/// <summary>
	/// "Close" on the open construction panel, right of the construction button.
	/// </summary>
	private Rect closeButtonRect = new Rect(0.185f * Screen.width, Screen.height * 0.80f, 0.15f * Screen.width, 0.2f * Screen.height);

	/// <summary>
	/// The tile of the last wall a drag in building mode laid or passed.
	/// </summary>
	private Tile lastBuildTile;

	/// <summary>
	/// While rubble lasts, a construction plane marks each tile where a wall may stand: on the map,
	/// without a wall, with no unit on it or walking into it, and not on the King's way.
	/// </summary>
	private void MarkTilesForBuild()
	{
		ClearBuildMarks();
		foreach (Tile tile in game.Grid)
		{
			if (rubble > 0 && tile.WallEntity == null && !tile.Disabled && !Occupied(tile))
			{
				approvedTilesForBuild.Add(tile.GridPosition);
				GameObject plate = (GameObject)Instantiate(constructionPlanePrefab, Game.GetMapPosition(tile.WorldPosition, 0.01f), Quaternion.identity);
				plate.name = "ConstructionPlane";
				constructionWallPlates.Add(plate);
			}
		}
	}

	private bool Occupied(Tile tile)
	{
		foreach (Character character in game.Characters)
		{
			if (character.CurrentTile == tile || character.NextTile == tile || (character is King && character.PathCoordinates.Contains(tile.GridPosition)))
			{
				return true;
			}
		}
		return false;
	}

	private void ClearBuildMarks()
	{
		foreach (GameObject plate in constructionWallPlates)
		{
			UnityEngine.Object.Destroy(plate);
		}
		constructionWallPlates.Clear();
		approvedTilesForBuild.Clear();
	}

	/// <summary>
	/// A wall on a marked tile for one rubble, its mark gone: enemies take new paths round it.
	/// </summary>
	private void LayWall(Tile tile)
	{
		int index = approvedTilesForBuild.IndexOf(tile.GridPosition);
		if (index < 0)
		{
			return;
		}
		WallPiece wall = new WallPiece();
		wall.Tile_ = tile;
		wall.GameObject_ = (GameObject)Instantiate(Resources.Load("Prefabs/Props/WallPiece"), tile.WorldPosition, Quaternion.identity);
		wall.GameObject_.name = "WallPiece";
		tile.WallEntity = wall;
		wallsPlacedByPlayer.Add(wall);
		rubble--;
		UnityEngine.Object.Destroy(constructionWallPlates[index]);
		constructionWallPlates.RemoveAt(index);
		approvedTilesForBuild.RemoveAt(index);
		if (rubble == 0)
		{
			ClearBuildMarks();
		}
		UpdateAllCharacterPaths(true, false);
	}

	/// <summary>
	/// The neighbour of from one step nearer to, so a fast drag misses no tile.
	/// </summary>
	private Tile StepTowards(Tile from, Tile to)
	{
		Vector2 offset = to.GridPosition - from.GridPosition;
		Vector2 step = Math.Abs(offset.x) >= Math.Abs(offset.y) ? new Vector2(Math.Sign(offset.x), 0) : new Vector2(0, Math.Sign(offset.y));
		return game.Grid[(int)(from.GridPosition.x + step.x), (int)(from.GridPosition.y + step.y)];
	}

	/// <summary>
	/// The marks and the walls the player laid go: a new try, or another level, starts without them.
	/// </summary>
	private void RemoveWalls()
	{
		ClearBuildMarks();
		foreach (WallPiece wall in wallsPlacedByPlayer)
		{
			wall.Tile_.WallEntity = null;
			UnityEngine.Object.Destroy(wall.GameObject_);
		}
		wallsPlacedByPlayer.Clear();
	}

	// Hero skills and enemy specials

	/// <summary>
	/// What a sapper's bomb does to those near it.
	/// </summary>
	private const float BOMB_RADIUS = 15.0F;
	private const int BOMB_DAMAGE = 40;

	/// <summary>
	/// A release on a ready icon of the open action circle starts that skill and is used up; any
	/// release closes the circle.
	/// </summary>
	private bool UseActionCircle()
	{
		foreach (Character character in game.Characters)
		{
			Hero hero = character as Hero;
			if (hero == null || !hero.ActionCircleOpen || !Input.GetMouseButtonUp(0))
			{
				continue;
			}
			hero.CloseActionCircleImmediately();
			for (int field = 0; field < 2; field++)
			{
				if (hero.SkillReady(field) && hero.SkillIconRect(field).Contains(Game.InvertedScreenPosition()))
				{
					hero.UseSkill(field);
					activeCharacter = lastActiveCharacter = null;
					return true;
				}
			}
		}
		return false;
	}

	private void DrawActionCircles()
	{
		foreach (Character character in game.Characters)
		{
			if (character is Hero)
			{
				((Hero)character).DrawActionCircle();
			}
		}
	}

	/// <summary>
	/// A sapper who reached the King blows up there; one who fell leaves his bomb on his tiles, for a
	/// tap to arm.
	/// </summary>
	private void DropBomb(BomberSkeleton sapper)
	{
		Vector3 position = sapper.GameObject_.transform.position;
		if (sapper.ReachedKing)
		{
			SkeletonBomberEffect(position, true);
			return;
		}
		SkeletonBomb bomb = new SkeletonBomb();
		bomb.GameObject_ = (GameObject)Instantiate(Resources.Load("Prefabs/Props/SkeletonBomb"), position, Quaternion.identity);
		bomb.GameObject_.name = "SkeletonBomb";
		bomb.Tile1 = sapper.CurrentTile;
		bomb.Tile2 = sapper.NextTile;
		bomb.Tile1.CarryingBomb = true;
		if (bomb.Tile2 != null)
		{
			bomb.Tile2.CarryingBomb = true;
		}
		skeletonBombs.Add(bomb);
	}
}
