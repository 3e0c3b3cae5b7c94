/*
 * These tests load levels through the shared driver, change characters or private LevelState
 * fields, run a set number of frames, and then check hit points, attack flags, the current game
 * state and the text the GUI drew. LevelState's private members are read, written and called by
 * name through reflection, so renaming a field such as "defeated" or "moralebarPoints" breaks
 * these tests only when they run. Each test starts its own game on a fresh profile folder. As a
 * result, no state carries over between tests.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class BattleTests : GameDriver
{
	private void SetVictory()
	{
		// Calls LevelState's non-public SetVictory(true) on the current state. This must run while
		// a LevelState is current, because invoking it on any other state object throws.
		typeof(LevelState).GetMethod("SetVictory", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(CurrentState(), new object[] { true });
	}

	/// <summary>
	/// An enemy standing on tile, chasing the King from there.
	/// </summary>
	private Enemy ChasingEnemy(Tile tile)
	{
		Enemy enemy = game.AddEnemy(Enemy.Type.CommonSkeleton, tile, 1, null);
		enemy.StartChasingKing();
		return enemy;
	}

	[Fact]
	public void AHeroShootsTheEnemyInHisRangeUntilItDiesAndLeavesOneOutOfRange()
	{
		PlayLevel(1, true, 1);
		// The near enemy at (10, 12) is in the hero's range and the far one at (12, 12) is not.
		// Both get one hit point of level-one stats.
		Enemy near = game.AddEnemy(Enemy.Type.CommonSkeleton, game.Grid[10, 12], 1, null);
		Enemy far = game.AddEnemy(Enemy.Type.CommonSkeleton, game.Grid[12, 12], 1, null);
		// One frame is enough for the first shot to land. The assertion checks for any damage, not
		// for a set amount.
		Frames(1);
		Assert.True(near.HitPoints < near.StartHitPoints);

		Frames(90);
		Assert.DoesNotContain(near, game.Characters);
		// The far enemy keeps its full hit points, which shows that the hero never shot past its
		// range even after the near target died.
		Assert.Equal(far.StartHitPoints, far.HitPoints);
	}

	[Fact]
	public void AnEnemyPreferringTheKingHitsHimThroughHisArmorWhileOneTakingTheNearestStandsAtAHero()
	{
		PlayLevel(1, true, 1);
		King king = TheKing();
		// The hero stands at (8, 10), between the enemy at (8, 9) and the king. RangeStat 20 puts
		// the king within the enemy's reach as well.
		game.AddKeith(game.Grid[8, 10], Quaternion.identity, "Keith");
		Enemy enemy = ChasingEnemy(game.Grid[8, 9]);
		enemy.RangeStat = 20;
		enemy.PriorityStat = 1;
		Frames(70);
		Assert.True(enemy.Attacking);
		// With PriorityStat 1, the enemy is attacking but the king still has all his hit points,
		// so its blows go to the hero.
		Assert.Equal(king.StartHitPoints, king.HitPoints);

		enemy.PriorityStat = 2;
		Frames(60);
		// Damage is cut by armor and then rounded. For example, AttackDamage 12 against Armor 0.25
		// gives 12 × 0.75 = 9. The exact match also shows that only one hit landed in the 60
		// frames.
		Assert.Equal(king.StartHitPoints - Mathf.RoundToInt(enemy.AttackDamage * (1 - king.Armor)), king.HitPoints);
	}

	[Fact]
	public void AnEnemyWhoseEveryWayToTheKingHeroesBlockWalksUpToThemAndIsHeldThere()
	{
		PlayLevel(1, true, 1);
		// The four heroes fill the tiles left of, right of, below and above (6, 9), so every
		// approach to that tile is blocked.
		game.AddGodfrey(game.Grid[5, 9], Quaternion.identity, "Godfrey");
		game.AddCrazy(game.Grid[7, 9], Quaternion.identity, "Crazy");
		game.AddCarl(game.Grid[6, 8], Quaternion.identity, "Carl");
		game.AddSpud(game.Grid[6, 10], Quaternion.identity, "Spud");
		Frames(1);
		Enemy enemy = game.Characters.OfType<Enemy>().First();
		// A thousand hit points keep the enemy alive under the heroes' fire for the 240 frames it
		// needs to walk up and start attacking.
		enemy.HitPoints = 1000;
		Frames(240);
		Assert.True(enemy.Attacking);
	}

	[Fact]
	public void TheKingWithoutHitPointsLosesAndALostLevelOneGoesBackToTheMainMenu()
	{
		PlayLevel(1, false, 0);
		TheKing().HitPoints = 1;
		// The enemy is placed one tile to the right of the king. With the king at 1 hit point, its
		// first blow ends the level.
		ChasingEnemy(game.Grid[(int)TheKing().CurrentTile.GridPosition.x + 1, (int)TheKing().CurrentTile.GridPosition.y]);
		Frames(2);
		Assert.True(LevelField<bool>("defeated"));
		Assert.Contains(Language.GAMEOVER, Drawn());
		Assert.Contains(Language.RESTART, Drawn());

		// The first continue tap leaves the game in LevelState. Only the second tap, 40 frames
		// later, goes to the main menu, and it does so because this is level one.
		TapButton(Language.TAPCONTINUE);
		Assert.IsType<LevelState>(CurrentState());
		Frames(40);
		TapButton(Language.TAPCONTINUE);
		Assert.IsType<MainMenuState>(CurrentState());
	}

	[Fact]
	public void RestartAfterALostSiegeKeepsItsResultAndPlaysTheLevelAgain()
	{
		PlayLevel(2, true, 2);
		SetLevelField("wavesDestroyed", 3);
		TheKing().HitPoints = 0;
		Frames(40);
		TapButton(Language.RESTART);
		UntilLoaded();

		// The restart stores the siege result under the profile's key before the level reloads.
		// The assertions after it check that the reload reset its own counters and the king.
		Assert.Equal(3, PreviewLabs.PlayerPrefs.GetInt("Profile0_Siege2Waves"));
		Assert.False(LevelField<bool>("defeated"));
		Assert.Equal(0, LevelField<int>("wavesDestroyed"));
		Assert.Equal(TheKing().StartHitPoints, TheKing().HitPoints);
		// The first siege wave appears only after a frame has run on the reloaded level.
		Frames(1);
		Assert.NotEmpty(game.Characters.OfType<Enemy>());
	}

	[Fact]
	public void ALevelRestartedWhileTheBlueCloudShowsRunsItsTimeAgain()
	{
		PlayLevel(3, false, 2);
		SetLevelField("blueCloud", new GameObject("Universe"));
		TheKing().HitPoints = 0;
		Frames(40);
		TapButton(Language.RESTART);
		UntilLoaded();
		float levelTime = LevelField<float>("levelTime");
		Frames(30);
		Assert.True(LevelField<float>("levelTime") > levelTime);
	}

	[Fact]
	public void AWonLevelShowsTheOrbsFoundAndContinueRecordsItInTheProfile()
	{
		PlayLevel(2, false, 1);
		// The two orbs set here are written to profile 0 as soon as the level is won, before any
		// continue tap.
		SetLevelField("tempBlueOrbs", 2);
		SetLevelField("levelState", 9);
		Frames(1);
		Assert.True(LevelField<bool>("victory"));
		Assert.Contains(Language.ORBSFOUND, Drawn());
		Assert.DoesNotContain(Language.RESTART, Drawn());
		Assert.Equal(2, Profile.Load(0).BlueOrbs);

		Frames(40);
		TapButton(Language.TAPCONTINUE);
		Assert.IsType<WorldMapState>(CurrentState());
		Assert.Equal(2, Profile.Load(0).HighestCompletedLevel);
		Assert.Equal(2, Profile.Load(0).LastCompletedLevel);
	}

	[Theory]
	[InlineData(3, 3)]
	[InlineData(202, 7)]
	[InlineData(203, 8)]
	public void AfterTheirResultTheComicLevelsShowTheirPageUntilATap(int level, int page)
	{
		// Completing every level keeps the pack levels 202 and 203 open. The pairs above map level
		// 3 to comic page 3, level 202 to page 7 and level 203 to page 8.
		PlayLevel(level, false, Game.TOTAL_AMOUNT_LEVELS);
		SetVictory();
		Frames(40);
		TapButton(Language.TAPCONTINUE);
		Frames(1);
		Assert.Contains("Textures/Comics/Page" + page, Drawn());
		Assert.DoesNotContain(Language.ORBSFOUND, Drawn());
		Assert.IsType<LevelState>(CurrentState());

		// Any tap closes the comic page. This one is at (500, 100) in GUI pixels.
		Tap(500, 100);
		Assert.IsType<WorldMapState>(CurrentState());
	}

	[Fact]
	public void ThePauseMenuStopsTimeUntilResumeAndQuitGoesToTheWorldMap()
	{
		PlayLevel(1, true, 1);
		Frames(1);
		Enemy enemy = game.Characters.OfType<Enemy>().First();
		// Opening the pause menu freezes the enemy. Its position after 30 frames must match the
		// one read just after the tap.
		TapRect(LevelField<Rect>("menuRect"));
		Vector2 stopped = enemy.Position2D;
		Frames(30);
		Assert.Equal(stopped, enemy.Position2D);
		Assert.Contains(Language.RESUME, Drawn());

		TapButton(Language.RESUME);
		Frames(30);
		Assert.NotEqual(stopped, enemy.Position2D);

		TapRect(LevelField<Rect>("menuRect"));
		TapButton(Language.QUIT);
		Assert.IsType<WorldMapState>(CurrentState());
		// Quitting from the pause menu must leave time running at normal speed on the world map.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void FastForwardDoublesTheSpeedUntilItIsTappedAgain()
	{
		PlayLevel(1, true, 1);
		TapRect(LevelField<Rect>("fastForwardRect"));
		Assert.Equal(2, Time.timeScale);
		// The fast-forward sprite shows its second animation frame while the speed is doubled.
		Assert.Equal(1, GameObject.Find("FastForward").GetComponent<Sprite>().AnimationIndex);

		TapRect(LevelField<Rect>("fastForwardRect"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AKillThatFillsTheMoraleBarGivesABonusRoundThatEndsWithTheBar()
	{
		PlayLevel(1, true, 1);
		Frames(1);
		// 24 morale points plus one kill fill the bar. Setting HitPoints to 0 counts as the kill
		// on the next frame.
		SetLevelField("moralebarPoints", 24);
		game.Characters.OfType<Enemy>().First().HitPoints = 0;
		Frames(1);
		BonusType bonus = LevelField<BonusType>("bonusType");
		Assert.NotEqual(BonusType.None, bonus);
		// The bonus field name comes from the enum member, lowercased, plus "Bonus". For example,
		// a member named Range would read the field rangeBonus.
		Assert.Equal(1.5f, LevelField<float>(bonus.ToString().ToLower() + "Bonus"));
		// Bonus values 1, 2 and 3 index the speed, damage and range labels, which is why 1 is
		// subtracted.
		Assert.Contains(new[] { Language.BONUSSPEED, Language.BONUSDAMAGE, Language.BONUSRANGE }[(int)bonus - 1], Drawn());

		// After 320 frames the bonus round is over: the type is None, the multiplier is back to
		// 1.0 and the bar is empty.
		Frames(320);
		Assert.Equal(BonusType.None, LevelField<BonusType>("bonusType"));
		Assert.Equal(1.0f, LevelField<float>(bonus.ToString().ToLower() + "Bonus"));
		Assert.Equal(0, LevelField<int>("moralebarPoints"));
	}
}
