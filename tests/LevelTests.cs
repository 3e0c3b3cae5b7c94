/*
 * These tests cover levels as the player meets them. They check the layout at start, hero and king
 * moves dragged on the map, who holds a tile, how siege and campaign waves enter and die, picking
 * up orbs and rubble, camera scrolling, and banana stuns. GateTile turns a gate index into its
 * grid tile. TileStepsAway finds a free tile whose path from a character has exactly the given
 * length. WalkTo sets a character's target and path directly, bypassing any drag, and UntilArrived
 * runs frames until the walk ends.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameDriver
{
	private Tile GateTile(int gate)
	{
		// The gate coordinates are cast to int to index the grid.
		return game.Grid[(int)game.Gates[gate].GridCoordinates.x, (int)game.Gates[gate].GridCoordinates.y];
	}

	/// <summary>
	/// A free tile steps tiles away from the character by its own kind of path.
	/// </summary>
	private Tile TileStepsAway(Warrior character, int steps)
	{
		foreach (Tile tile in game.Grid)
		{
			// Accepts the first tile, in Grid's enumeration order, that has no unit on it and
			// whose path from the character, using its navigation type, has exactly steps entries.
			// It returns null when no tile matches.
			if (tile.UnitEntity == null && PathFinder.GetPathFinder().FindPath(game.Grid, character.CurrentTile, tile, character.NavigationType_, false, character).Count == steps)
			{
				return tile;
			}
		}
		return null;
	}

	private static void WalkTo(Character character, Tile tile)
	{
		character.TargetTile = tile;
		// The character must be a Warrior for the cast to work. The path comes from PathFinder's
		// own grid.
		character.PathCoordinates = PathFinder.GetPathFinder().FindPath(PathFinder.GetPathFinder().Grid, character.CurrentTile, tile, ((Warrior)character).NavigationType_, false, character);
		character.StartMoving();
		UntilArrived(character);
	}

	private static void UntilArrived(Character character)
	{
		// Runs until WalkEnabled goes false, with a cap of 600 frames so a character that never
		// arrives cannot hang the test.
		for (int frame = 0; frame < 600 && character.WalkEnabled; frame++)
		{
			EngineLoop.RunFrame();
		}
	}

	[Fact]
	public void LevelOneStartsWithTheKingKeithAndTwoSkeletonsClosingOnTheKing()
	{
		StartGame();
		// The tap on the first new-game slot at (100, 300), followed by finishing the keyboard
		// entry, creates the profile. Level one then starts on its own.
		Tap(100, 300);
		iPhoneKeyboard.Finish("Anna");
		// The loop runs until a LevelState is current and has finished loading.
		while (!(CurrentState() is LevelState) || game.Loading)
		{
			EngineLoop.RunFrame();
		}
		Frames(3);

		King king = TheKing();
		Assert.Same(king, king.CurrentTile.UnitEntity);
		Assert.Single(game.Characters.OfType<Keith>());
		Assert.Contains(EngineLoop.LiveObjects, item => item.name == "Inn");
		Assert.Equal(18, game.EnemyWaves.Count);
		CommonSkeleton[] skeletons = game.Characters.OfType<CommonSkeleton>().ToArray();
		Assert.Equal(2, skeletons.Length);
		// The sum of squared distances to the king must shrink over 15 frames, which shows the
		// skeletons are closing in.
		float before = skeletons.Sum(skeleton => (skeleton.Position2D - king.Position2D).sqrMagnitude);
		Frames(15);
		Assert.All(skeletons, skeleton => Assert.Same(king.CurrentTile, skeleton.TargetTile));
		Assert.True(skeletons.Sum(skeleton => (skeleton.Position2D - king.Position2D).sqrMagnitude) < before);
	}

	[Fact]
	public void ADragFromAHeroSendsHimThereAlongMarkedTilesAndAnUnmovableHeroStays()
	{
		PlayLevel(1, true, 1);
		Keith keith = game.Characters.OfType<Keith>().Single();
		Tile start = keith.CurrentTile;
		Assert.Same(game.Grid[9, 12], start);
		Tile target = TileStepsAway(keith, 3);

		Drag(start.WorldPosition, target.WorldPosition);
		// A three-step path puts down three marks, and arriving clears them.
		Assert.Equal(3, keith.PathMarks.Count);
		UntilArrived(keith);
		Assert.Same(target, keith.CurrentTile);
		Assert.Same(keith, target.UnitEntity);
		Assert.Null(start.UnitEntity);
		Assert.Empty(keith.PathMarks);

		keith.Movable = false;
		Drag(target.WorldPosition, start.WorldPosition);
		Frames(60);
		// With Movable false, the same kind of drag leaves the hero where he is.
		Assert.Same(target, keith.CurrentTile);
	}

	[Fact]
	public void AUnitWalkingOverAnotherUnitsTileLeavesItHeldByThatUnit()
	{
		PlayLevel(1, true, 1);
		King king = TheKing();
		Drag(game.Grid[6, 9].WorldPosition, game.Grid[10, 9].WorldPosition);
		// The hero is added at (8, 9) after the king has started along row 9 towards (10, 9). The
		// king's passing must not clear that tile's unit.
		Character keith = game.AddKeith(game.Grid[8, 9], Quaternion.identity, "Keith");
		UntilArrived(king);
		Assert.Same(game.Grid[10, 9], king.CurrentTile);
		Assert.Same(keith, game.Grid[8, 9].UnitEntity);
	}

	[Fact]
	public void AHeroLeftOnTheKingsTileHoldsItOnceTheKingWalksOn()
	{
		PlayLevel(1, true, 1);
		King king = TheKing();
		Character keith = game.Characters.OfType<Keith>().Single();
		Tile kingsTile = king.CurrentTile;
		Drag(keith.GameObject_.transform.position, kingsTile.WorldPosition);
		UntilArrived(keith);
		Drag(kingsTile.WorldPosition, game.Grid[10, 9].WorldPosition);
		UntilArrived(king);
		// The hero was moved onto the king's tile. Once the king walks off, the tile belongs to
		// the hero, who can still be dragged away from it.
		Assert.Same(keith, kingsTile.UnitEntity);

		Drag(kingsTile.WorldPosition, game.Grid[6, 9].WorldPosition);
		UntilArrived(keith);
		Assert.Same(game.Grid[6, 9], keith.CurrentTile);
	}

	[Fact]
	public void ASiegeWaveEntersAtAGateAndItsEnemiesFollowTheKingWhenHeMoves()
	{
		PlayLevel(1, true, 1);
		Frames(1);
		King king = TheKing();
		Enemy[] enemies = game.Characters.OfType<Enemy>().ToArray();
		Assert.NotEmpty(enemies);
		Assert.All(enemies, enemy => Assert.Same(GateTile(0), enemy.CurrentTile));
		Assert.All(enemies, enemy => Assert.Equal(Enemy.State.ChasingKing, enemy.State_));
		Assert.All(enemies, enemy => Assert.Same(king.CurrentTile, enemy.TargetTile));

		Tile refuge = TileStepsAway(king, 1);
		Drag(king.CurrentTile.WorldPosition, refuge.WorldPosition);
		UntilArrived(king);
		// 45 frames give the enemies time to retarget the king's new tile.
		Frames(45);
		Assert.All(enemies, enemy => Assert.Same(refuge, enemy.TargetTile));
	}

	[Fact]
	public void AWaveWhoseEnemiesAScriptTakesAwayIsDestroyed()
	{
		PlayLevel(1, true, 1);
		Frames(1);
		foreach (Enemy enemy in game.Characters.OfType<Enemy>().ToArray())
		{
			// The enemies are taken away without dying. That alone must count the wave as
			// destroyed.
			game.RemoveCharacter(enemy);
		}
		Frames(1);
		Assert.Equal(1, LevelField<int>("wavesDestroyed"));
	}

	[Fact]
	public void EachSiegeWaveTakesTheUnlockedTypesInTurnAndIsStrongerThanTheOneBefore()
	{
		PlayLevel(1, true, 3);
		Frames(1);
		// A wait of zero brings the next siege wave in on the following frame.
		SetLevelField("siegeModeWaveWaitTime", 0f);
		Frames(1);

		List<ActiveEnemyWave> waves = LevelField<List<ActiveEnemyWave>>("activeEnemyWaves");
		Assert.Equal(2, waves.Count);
		Assert.True(waves[1].Enemies.Sum(enemy => enemy.StartHitPoints) > waves[0].Enemies.Sum(enemy => enemy.StartHitPoints));
		Assert.Equal(new[] { typeof(CommonSkeleton), typeof(Blob), typeof(ArmoredSkeleton), typeof(CommonZombie) }, waves[1].Enemies.Take(4).Select(enemy => enemy.GetType()));
		// The second wave takes gate 1 modulo the gate count. With two gates that is gate 1, and
		// with one gate it is gate 0.
		Assert.Same(GateTile(1 % game.Gates.Count), waves[1].Enemies[0].CurrentTile);
	}

	[Fact]
	public void EnemiesWithoutHitPointsLeaveAndTheLastOfAWaveDestroysIt()
	{
		PlayLevel(1, true, 1);
		Frames(1);
		Enemy[] enemies = game.Characters.OfType<Enemy>().ToArray();
		enemies[0].HitPoints = 0;
		Frames(1);
		Assert.DoesNotContain(enemies[0], game.Characters);
		// Losing one enemy removes it but leaves the wave alive. The wave counts as destroyed only
		// when all of its enemies are gone.
		Assert.Equal(0, LevelField<int>("wavesDestroyed"));

		foreach (Enemy enemy in enemies)
		{
			enemy.HitPoints = 0;
		}
		Frames(1);
		Assert.Empty(game.Characters.OfType<Enemy>());
		Assert.Equal(1, LevelField<int>("wavesDestroyed"));
	}

	[Fact]
	public void ACampaignWaveEntersAtItsGateOnceItsWaitHasPassedSinceTheLast()
	{
		PlayLevel(1, false, 0);
		int waiting = game.EnemyWaves.Count;
		EnemyWave first = game.EnemyWaves[0];
		EnemyWave second = game.EnemyWaves[1];
		first.WaitTime = 0;
		second.WaitTime = 1;
		Frames(1);
		// The wave with WaitTime 0 leaves the queue and spawns all its enemies at its gate on the
		// first frame.
		Assert.Same(second, game.EnemyWaves[0]);
		Assert.Equal(first.Enemies.Count, game.Characters.OfType<Enemy>().Count(enemy => enemy.CurrentTile == GateTile(first.Gate)));

		Frames(27);
		Assert.Equal(waiting - 1, game.EnemyWaves.Count);
		Frames(3);
		// The second wave, with WaitTime 1, is still queued 28 frames after the first and gone by
		// frame 31.
		Assert.Equal(waiting - 2, game.EnemyWaves.Count);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	[InlineData(6)]
	[InlineData(7)]
	[InlineData(8)]
	[InlineData(9)]
	[InlineData(10)]
	[InlineData(101)]
	[InlineData(102)]
	[InlineData(103)]
	[InlineData(104)]
	[InlineData(201)]
	[InlineData(202)]
	[InlineData(203)]
	public void EachLevelLoadsWithItsKingWavesAndHeroes(int number)
	{
		PlayLevel(number, false, Game.TOTAL_AMOUNT_LEVELS);
		Assert.NotEmpty(game.EnemyWaves);

		PlayLevel(number, true, Game.TOTAL_AMOUNT_LEVELS);
		Assert.Same(TheKing(), TheKing().CurrentTile.UnitEntity);
		Assert.NotEmpty(game.Characters.OfType<Hero>());
		// Every level is loaded in both modes. In siege mode, no hero may start on a disabled
		// tile.
		Assert.All(game.Characters.OfType<Hero>(), hero => Assert.False(hero.CurrentTile.Disabled));
	}

	[Fact]
	public void AHeroStepsOnAPowerOrbAndOnRubbleAndTakesThem()
	{
		PlayLevel(5, true, 5);
		Keith keith = game.Characters.OfType<Keith>().Single();
		PowerOrb orb = game.PowerOrbs[0];
		// The total rubble is the counter plus the tiles still holding rubble. Picking a pile up
		// must keep this sum the same.
		int rubble = LevelField<int>("rubble") + game.Grid.Cast<Tile>().Count(tile => tile.Rubble != null);

		Tile orbTile = game.Grid[(int)orb.GridCoordinates.x, (int)orb.GridCoordinates.y];
		Tile start = keith.CurrentTile;
		WalkTo(keith, orbTile);
		WalkTo(keith, start);
		// Stepping on the orb tile twice must count the orb only once. The orb stays in the list
		// with its GameObject_ cleared.
		WalkTo(keith, orbTile);
		Assert.Null(orb.GameObject_);
		Assert.Same(orb, game.PowerOrbs[0]);
		Assert.Equal(1, LevelField<int>("tempBlueOrbs"));

		Tile pile = game.Grid.Cast<Tile>().First(tile => tile.Rubble != null);
		WalkTo(keith, pile);
		Assert.Null(pile.Rubble);
		Assert.Equal(rubble, LevelField<int>("rubble") + game.Grid.Cast<Tile>().Count(tile => tile.Rubble != null));
	}

	[Fact]
	public void ADragOnEmptyGroundScrollsTheMapUnlessTheCameraIsLocked()
	{
		PlayLevel(6, true, 6);
		Vector3 camera = Camera.main.transform.position;
		// Picks a free tile within 20 units of the camera's x and z, since 400 is 20 squared.
		Vector3 ground = game.Grid.Cast<Tile>().First(tile => tile.UnitEntity == null && (tile.Position2D - new Vector2(camera.x, camera.z)).sqrMagnitude < 400).WorldPosition;
		// Drags 20 units along z, downward when the camera's z is over 100 and upward otherwise.
		Vector3 down = ground + new Vector3(0, 0, camera.z > 100 ? -20 : 20);

		Game.CameraLocked = true;
		Drag(ground, down);
		Assert.Equal(camera.z, Camera.main.transform.position.z);

		Game.CameraLocked = false;
		Drag(ground, down);
		// When unlocked, the camera moves against the drag. For example, a drag of +20 in z moves
		// the camera's z by −20.
		Assert.Equal(camera.z - (down.z - ground.z), Camera.main.transform.position.z, 3);
	}

	[Fact]
	public void AnEnemySteppingOnABananaStandsStunnedForItsResilienceShareOfTwoSeconds()
	{
		PlayLevel(1, true, 1);
		Frames(1);
		Enemy enemy = game.Characters.OfType<Enemy>().First();
		Tile banana = enemy.NextTile;
		banana.GroundBanana = game.AddGroundBanana(banana, "groundbanana");
		while (enemy.CurrentTile != banana)
		{
			EngineLoop.RunFrame();
		}
		Assert.Null(banana.GroundBanana);
		// The stun time is two seconds scaled by the enemy's resilience. For example, a
		// calculation of 0.5 gives 1.0.
		Assert.Equal(2.0f * Character.ResilienceCalculation(enemy.ResilienceStat), enemy.StunnedTime, 3);

		Vector2 stunned = enemy.Position2D;
		// The position holds for StunnedTime × 30 − 1 frames, which is 29 frames for a 1.0 stun.
		// Within 3 more frames the enemy has moved.
		Frames((int)(enemy.StunnedTime * 30) - 1);
		Assert.Equal(stunned, enemy.Position2D);
		Frames(3);
		Assert.NotEqual(stunned, enemy.Position2D);
	}
}
