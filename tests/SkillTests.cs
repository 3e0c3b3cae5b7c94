using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Hero skills started from the action circle and enemy specials, as LevelState.Update runs them, in
/// Siege Mode on level 1 with its waves held back.
/// </summary>
public class SkillTests : GameDriver
{
	/// <summary>
	/// This is set by QuietLevel, which each test calls first.
	/// </summary>
	private Keith keith;

	private void QuietLevel()
	{
		PlayLevel(1, true, 1);
		// Holding the waves leaves only the enemies that a test adds on the grid.
		SetLevelField("holdEnemyWaves", true);
		// Single throws unless exactly one Keith is in play.
		keith = game.Characters.OfType<Keith>().Single();
	}

	private static void TapAt(Vector3 world)
	{
		Vector3 screen = Camera.main.WorldToScreenPoint(world);
		// WorldToScreenPoint counts y from the bottom, while Tap takes GUI pixels counted from the
		// top. With a screen 768 pixels high, a screen y of 100 becomes a tap at y = 668.
		Tap(screen.x, Screen.height - screen.y);
	}

	private static void TapAt(Tile tile)
	{
		TapAt(tile.WorldPosition);
	}

	/// <summary>
	/// A tap on the hero, then on the icon of his skill field.
	/// </summary>
	private static void UseSkill(Hero hero, int field)
	{
		TapAt(hero.GameObject_.transform.position);
		TapRect(hero.SkillIconRect(field));
	}

	/// <summary>
	/// The hero, with his skill (profile index) bought up to level, once its cooldown has passed.
	/// </summary>
	private static T Ready<T>(Character hero, int skill, int level = 1) where T : Hero
	{
		// skill is the profile's skill index, not the hero's field. Keith has 0 and 1, Amy 2 and
		// 3, Godfrey 4 and 5, Crazy 6 and 7, Carl 8 and 9, and Spud 10 and 11. For example, Amy's
		// field 1 uses profile skill 3.
		Game.PROFILES[0].skillLevels[skill] = level;
		// This waits SKILL_COOLDOWN seconds at 30 frames each, and the cast drops any fraction of
		// a frame.
		Frames((int)(Hero.SKILL_COOLDOWN * 30));
		// The cast throws if hero is not a T.
		return (T)hero;
	}

	/// <summary>
	/// Skill field of the hero started, its hint tapped away and its target tile tapped.
	/// </summary>
	private static void UseSkillOn(Hero hero, int field, Tile target)
	{
		UseSkill(hero, field);
		Frames(1);
		// The first tap dismisses the hint, and the second picks the target.
		TapAt(target);
		TapAt(target);
		Frames(1);
	}

	private Enemy AddEnemy(Enemy.Type type, int x, int y)
	{
		return game.AddEnemy(type, game.Grid[x, y], 1, null);
	}

	/// <summary>
	/// An enemy chasing the King that walks from its tile to the tile at x, y.
	/// </summary>
	private Enemy WalkingEnemy(Enemy.Type type, int fromX, int fromY, int x, int y)
	{
		Enemy enemy = AddEnemy(type, fromX, fromY);
		// A one-step path leads straight onto (x, y).
		enemy.PathCoordinates = new List<Vector2> { new Vector2(x, y) };
		enemy.StartChasingKing();
		return enemy;
	}

	[Fact]
	public void ATappedHeroShowsTheIconsOfHisBoughtSkillsOnceTheirCooldownHasPassed()
	{
		QuietLevel();
		TapAt(keith.CurrentTile);
		// Bought skills stay hidden until the cooldown has passed, and a tap elsewhere on the grid
		// closes the icons again.
		Assert.DoesNotContain("Textures/UI/skillicon_K_Roll", Drawn());

		Game.PROFILES[0].skillLevels[0] = 1;
		Game.PROFILES[0].skillLevels[1] = 1;
		TapAt(keith.CurrentTile);
		Assert.DoesNotContain("Textures/UI/skillicon_K_Roll", Drawn());

		Frames((int)(Hero.SKILL_COOLDOWN * 30));
		TapAt(keith.CurrentTile);
		Assert.Contains("Textures/UI/skillicon_K_Roll", Drawn());
		Assert.Contains("Textures/UI/skillicon_K_Diss", Drawn());

		TapAt(game.Grid[14, 10]);
		Assert.DoesNotContain("Textures/UI/skillicon_K_Roll", Drawn());
	}

	[Fact]
	public void KeithsRollingRockRollsWhereTheDeviceTiltsHittingEachEnemyOnceThenTheSkillCoolsDown()
	{
		QuietLevel();
		Game.PROFILES[0].skillLevels[0] = 1;
		// The skill is set up by hand after its level is set. The test uses it at once, with no
		// cooldown wait.
		keith.InitRollingRockSkill();
		Enemy blob = AddEnemy(Enemy.Type.Blob, 7, 11);
		UseSkill(keith, 0);
		Frames(1);
		// Starting the skill freezes the enemies.
		Assert.True(blob.Frozen);

		// With a tilt of (-1, -1), the ball is out and the camera follows it after 35 frames. By
		// 20 frames later it has hit the blob for 10. Sixty frames after that the ball is gone and
		// the damage is still 10, so the blob was hit once.
		Input.acceleration = new Vector3(-1, -1, 0);
		Frames(35);
		Assert.NotNull(keith.rollingStoneBall);
		Assert.True(Game.CameraRollingStone);
		Frames(20);
		Assert.Equal(blob.StartHitPoints - 10, blob.HitPoints);

		Frames(60);
		Input.acceleration = Vector3.zero;
		Assert.Null(keith.rollingStoneBall);
		Assert.False(Game.CameraRollingStone);
		Assert.Equal(blob.StartHitPoints - 10, blob.HitPoints);
		Assert.False(keith.SkillReady(0));
	}

	[Fact]
	public void KeithsCrushArmorTakesTheArmorOfTheEnemiesInItsRangeAndHurtsThem()
	{
		QuietLevel();
		// Profile skill 1 is bought at level 2. The enemy at (11, 12) is in range, while the one
		// at (12, 12), one tile further, is not.
		Ready<Keith>(keith, 1, 2);
		Enemy near = AddEnemy(Enemy.Type.ArmoredSkeleton, 11, 12);
		Enemy far = AddEnemy(Enemy.Type.ArmoredSkeleton, 12, 12);
		UseSkill(keith, 1);
		Frames(1);
		Assert.Equal(0, near.Armor);
		Assert.Equal(near.StartHitPoints - 15, near.HitPoints);
		Assert.Equal(far.StartHitPoints, far.HitPoints);
		Assert.False(keith.SkillReady(1));
	}

	[Fact]
	public void AmysNuclearArrowLandsWhereTheTiltSteersItAndHurtsTheEnemiesInItsRange()
	{
		QuietLevel();
		// AddAmy takes a grid position as a Vector2, whereas the other heroes are added on a Tile.
		Amy amy = Ready<Amy>(game.AddAmy(new Vector2(9, 13), Quaternion.identity, "Amy"), 3);
		Enemy blob = AddEnemy(Enemy.Type.Blob, 14, 10);
		UseSkill(amy, 1);
		// The tilt steers the arrow. It has not landed after 30 frames and has hurt the blob by
		// between 10 and 20 after 70.
		Input.acceleration = new Vector3(0.625f, -0.375f, 0);
		Frames(30);
		Assert.Equal(blob.StartHitPoints, blob.HitPoints);
		Frames(40);
		Input.acceleration = Vector3.zero;
		Assert.InRange(blob.StartHitPoints - blob.HitPoints, 10, 20);
	}

	[Fact]
	public void AmyZapsOnlyOntoWallTilesWithinItsRange()
	{
		QuietLevel();
		Amy amy = Ready<Amy>(game.AddAmy(new Vector2(9, 13), Quaternion.identity, "Amy"), 2);
		// The tile at (12, 13) is refused: Amy stays put and SELWALL is shown. The tile at (11,
		// 13) is then taken.
		UseSkillOn(amy, 0, game.Grid[12, 13]);
		Assert.Same(game.Grid[9, 13], amy.CurrentTile);
		Assert.Contains(Language.SELWALL, Drawn());
		TapAt(game.Grid[11, 13]);
		TapAt(game.Grid[11, 13]);
		Assert.Same(game.Grid[11, 13], amy.CurrentTile);
	}

	[Fact]
	public void AmyZapsOnlyOntoAWallTileAndCollectsWhatLiesThere()
	{
		QuietLevel();
		Amy amy = Ready<Amy>(game.AddAmy(new Vector2(9, 13), Quaternion.identity, "Amy"), 2);
		Tile wall = game.Grid[8, 12];
		wall.Rubble = new GameObject("Rubble");
		UseSkill(amy, 0);
		Frames(1);
		Assert.Contains("Select a new location.", Drawn());

		TapAt(game.Grid[7, 11]);
		TapAt(game.Grid[7, 11]);
		Assert.Contains(Language.SELWALL, Drawn());
		// Each prompt needs a tap to dismiss it before a target is taken. Rubble on the chosen
		// wall tile is collected into the level's rubble count.
		TapAt(game.Grid[7, 11]);
		TapAt(wall);
		Frames(1);
		Assert.Same(wall, amy.CurrentTile);
		Assert.Equal(wall.Position2D, amy.Position2D);
		Assert.Equal(1, LevelField<int>("rubble"));
	}

	[Fact]
	public void GodfreysInspireHealsTheKing()
	{
		QuietLevel();
		Game.PROFILES[0].skillLevels[4] = 1;
		Godfrey godfrey = (Godfrey)game.AddGodfrey(game.Grid[8, 12], Quaternion.identity, "Godfrey");
		godfrey.InitInspireSkill();
		TheKing().HitPoints = 100;
		UseSkill(godfrey, 0);
		Frames(1);
		// With the skill at level 1, the King goes from 100 to 105 hit points.
		Assert.Equal(105, TheKing().HitPoints);
	}

	[Fact]
	public void GodfreysFierceCreatureCloudHurtsTheEnemiesUnderItEachSecondItLasts()
	{
		QuietLevel();
		Godfrey godfrey = Ready<Godfrey>(game.AddGodfrey(game.Grid[8, 12], Quaternion.identity, "Godfrey"), 5);
		Enemy blob = AddEnemy(Enemy.Type.Blob, 14, 10);
		UseSkillOn(godfrey, 1, game.Grid[14, 10]);
		// The private badgerCloud field holds the cloud while it lasts. After 90 frames the blob
		// under it has lost 20 hit points.
		Assert.NotNull(LevelField<GameObject>("badgerCloud"));
		Frames(90);
		Assert.Equal(blob.StartHitPoints - 20, blob.HitPoints);
	}

	[Fact]
	public void CrazysBananasLieOnTheFloorAroundHimAndStunTheEnemyThatStepsOnOne()
	{
		QuietLevel();
		Game.PROFILES[0].skillLevels[6] = 1;
		Crazy crazy = (Crazy)game.AddCrazy(game.Grid[6, 12], Quaternion.identity, "Crazy");
		crazy.InitFrenzySkill();
		UseSkill(crazy, 0);
		Frames(5);
		// Crazy at (6, 12) lays four bananas, one of them on (5, 13).
		Assert.Equal(4, game.Grid.Cast<Tile>().Count(tile => tile.GroundBanana != null));
		Assert.NotNull(game.Grid[5, 13].GroundBanana);

		// The skeleton steps from (5, 14) onto the banana at (5, 13), is stunned, and the banana
		// is gone.
		Enemy skeleton = WalkingEnemy(Enemy.Type.CommonSkeleton, 5, 14, 5, 13);
		Frames(45);
		Assert.True(skeleton.StunnedTime > 0);
		Assert.Null(game.Grid[5, 13].GroundBanana);
	}

	[Fact]
	public void CrazysFrenzyMakesHimFasterWhileItLasts()
	{
		QuietLevel();
		Crazy crazy = Ready<Crazy>(game.AddCrazy(game.Grid[6, 12], Quaternion.identity, "Crazy"), 6);
		float speed = crazy.WalkSpeed;
		UseSkill(crazy, 0);
		// Frenzy adds 10 to the walk speed at once, and the speed is back to its start after 65
		// frames.
		Assert.Equal(speed + 10, crazy.WalkSpeed);
		Frames(65);
		Assert.Equal(speed, crazy.WalkSpeed);
	}

	[Fact]
	public void CrazysShockwaveStunsTheEnemiesInItsRangeForItsDuration()
	{
		QuietLevel();
		Enemy near = AddEnemy(Enemy.Type.CommonSkeleton, 4, 12);
		Enemy far = AddEnemy(Enemy.Type.CommonSkeleton, 3, 12);
		UseSkill(Ready<Crazy>(game.AddCrazy(game.Grid[6, 12], Quaternion.identity, "Crazy"), 7, 2), 1);
		// The skeleton two tiles from Crazy at (6, 12) is stunned for about 2.5 seconds, while the
		// one three tiles away is not.
		Assert.InRange(near.StunnedTime, 2.4f, 2.5f);
		Assert.Equal(0, far.StunnedTime);
	}

	[Fact]
	public void SpudsPowerShotHitsTheNearestEnemyInHisRange()
	{
		QuietLevel();
		Spud spud = Ready<Spud>(game.AddSpud(game.Grid[8, 12], Quaternion.identity, "Spud"), 10);
		// Spud is stunned, yet the test expects his skill to fire.
		spud.Stun(5);
		Enemy near = AddEnemy(Enemy.Type.Blob, 6, 12);
		Enemy far = AddEnemy(Enemy.Type.Blob, 6, 13);
		UseSkill(spud, 0);
		// Only the blob at (6, 12) is hit, not the one at (6, 13).
		Assert.InRange(near.StartHitPoints - near.HitPoints, 10, 20);
		Assert.Equal(far.StartHitPoints, far.HitPoints);
	}

	[Fact]
	public void SpudsScreechFillsTheMoraleBar()
	{
		QuietLevel();
		Spud spud = Ready<Spud>(game.AddSpud(game.Grid[8, 12], Quaternion.identity, "Spud"), 11);
		UseSkill(spud, 1);
		Frames(1);
		Assert.Equal(5, LevelField<int>("moralebarPoints"));
	}

	[Fact]
	public void CarlsGoopCorrodesTheEnemiesWithinItsRangeByItsDamageEachSecond()
	{
		QuietLevel();
		// With the goop at (14, 10), the blob two tiles away loses 30 hit points in 70 frames and
		// keeps its speed. The blob three tiles away is untouched.
		Carl carl = Ready<Carl>(game.AddCarl(game.Grid[8, 12], Quaternion.identity, "Carlos"), 8, 2);
		Enemy near = AddEnemy(Enemy.Type.Blob, 16, 10);
		Enemy far = AddEnemy(Enemy.Type.Blob, 17, 10);
		UseSkillOn(carl, 0, game.Grid[14, 10]);
		Frames(70);
		Assert.Equal(near.StartHitPoints - 30, near.HitPoints);
		Assert.Equal(near.StartWalkSpeed, near.WalkSpeed);
		Assert.Equal(far.StartHitPoints, far.HitPoints);
	}

	[Fact]
	public void CarlsSpitStormHitsTheWalkingEnemiesInHisRangeOnly()
	{
		QuietLevel();
		Carl carl = Ready<Carl>(game.AddCarl(game.Grid[8, 12], Quaternion.identity, "Carlos"), 9);
		Enemy near = WalkingEnemy(Enemy.Type.Blob, 7, 11, 8, 11);
		Enemy far = WalkingEnemy(Enemy.Type.Blob, 14, 10, 15, 10);
		UseSkill(carl, 1);
		Frames(2);
		// The walking blob next to Carl is gone from the characters within two frames.
		Assert.DoesNotContain(near, game.Characters);
		Assert.Equal(far.StartHitPoints, far.HitPoints);
	}

	[Fact]
	public void AFightingGiantStompsAndStunsTheHeroesAndTheKingNearIt()
	{
		QuietLevel();
		Amy near = (Amy)game.AddAmy(new Vector2(6, 10), Quaternion.identity, "Amy");
		AddEnemy(Enemy.Type.GiantGiant, 7, 9).StartChasingKing();
		// There is no stun by frame 290, but there is one by frame 310 for the King and Amy next
		// to the giant, and not for Keith.
		Frames(290);
		Assert.Equal(0, near.StunnedTime);

		Frames(20);
		Assert.True(TheKing().StunnedTime > 0);
		Assert.True(near.StunnedTime > 0);
		Assert.Equal(0, keith.StunnedTime);
	}

	[Fact]
	public void SkeletonMagesHealAndSpeedUpTheChasingSkeletonsEverySpecialInterval()
	{
		QuietLevel();
		MageSkeleton healer = (MageSkeleton)AddEnemy(Enemy.Type.MageSkeleton, 16, 8);
		healer.type = MageSkeleton.Type.AOEHeal;
		MageSkeleton booster = (MageSkeleton)AddEnemy(Enemy.Type.MageSkeleton, 17, 8);
		booster.type = MageSkeleton.Type.SpeedBoost;
		Enemy skeleton = AddEnemy(Enemy.Type.CommonSkeleton, 15, 8);
		skeleton.StartChasingKing();
		skeleton.HitPoints = 5;
		// The specials fire within five frames either side of SPECIAL_INTERVAL. They heal half the
		// start hit points and add 5 to the walk speed.
		Frames((int)(MageSkeleton.SPECIAL_INTERVAL * 30) - 5);
		Assert.Equal(5, skeleton.HitPoints);

		Frames(10);
		Assert.Equal(5 + skeleton.StartHitPoints / 2, skeleton.HitPoints);
		Assert.Equal(skeleton.StartWalkSpeed + 5, skeleton.WalkSpeed);
	}

	[Fact]
	public void ADefeatedBomberZombieStunsTheHeroesAndTheKingNearItBeforeItGoes()
	{
		QuietLevel();
		Amy near = (Amy)game.AddAmy(new Vector2(8, 10), Quaternion.identity, "Amy");
		Enemy zombie = AddEnemy(Enemy.Type.BomberZombie, 7, 9);
		// Zero hit points is enough: within two frames the zombie is gone and the heroes and the
		// King near it are stunned.
		zombie.HitPoints = 0;
		Frames(2);
		Assert.DoesNotContain(zombie, game.Characters);
		Assert.True(TheKing().StunnedTime > 0);
		Assert.True(near.StunnedTime > 0);
		Assert.Equal(0, keith.StunnedTime);
	}

	[Fact]
	public void AFallenSappersBombGoesOffSixSecondsAfterItsOneTapAlsoAfterAHerosDrag()
	{
		QuietLevel();
		// Keith is dragged first, so the tap on the bomb comes after a drag.
		Drag(keith.GameObject_.transform.position, game.Grid[5, 9].WorldPosition);
		Enemy sapper = AddEnemy(Enemy.Type.BomberSkeleton, 14, 10);
		Enemy megaBlob = AddEnemy(Enemy.Type.MegaBlob, 15, 10);
		sapper.HitPoints = 0;
		Frames(60);
		// Single requires exactly one dropped bomb, and it is carried on the sapper's tile.
		SkeletonBomb bomb = LevelField<List<SkeletonBomb>>("skeletonBombs").Single();
		Assert.True(game.Grid[14, 10].CarryingBomb);

		TapAt(bomb.GameObject_.transform.position);
		// The blast comes between five frames before and five frames after FUSE_TIME. It deals 40
		// damage, then the bomb list empties and the tile's CarryingBomb is cleared.
		Frames((int)(SkeletonBomb.FUSE_TIME * 30) - 5);
		Assert.Equal(megaBlob.StartHitPoints, megaBlob.HitPoints);

		Frames(10);
		Assert.Equal(megaBlob.StartHitPoints - 40, megaBlob.HitPoints);
		Assert.Empty(LevelField<List<SkeletonBomb>>("skeletonBombs"));
		Assert.False(game.Grid[14, 10].CarryingBomb);
	}

	[Fact]
	public void ASapperReachingTheKingBlowsHisBombUpOnHim()
	{
		QuietLevel();
		King king = TheKing();
		Enemy sapper = AddEnemy(Enemy.Type.BomberSkeleton, 7, 9);
		sapper.StartChasingKing();
		Frames(2);
		Assert.DoesNotContain(sapper, game.Characters);
		// The King takes the sapper's attack reduced by his armor and rounded, then 40 more from
		// the bomb. For example, an attack of 10 against an armor of 0.2 gives 8, so the King
		// loses 48 in all.
		Assert.Equal(king.StartHitPoints - Mathf.RoundToInt(sapper.AttackDamage * (1 - king.Armor)) - 40, king.HitPoints);
		Assert.Empty(LevelField<List<SkeletonBomb>>("skeletonBombs"));
	}
}
