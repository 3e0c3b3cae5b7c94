/*
 * Drives the level script of LevelState. Private LevelState methods are called by reflection
 * through Call, and frames are stepped until the private helicopterState reaches a value. Dialogs
 * and hints are tapped away by ReadAll. The tests then check the characters, the live objects,
 * private level fields and the drawn texts.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class StoryTests : GameDriver
{
	private object Call(string method, params object[] arguments)
	{
		// This takes the first private instance method with that name and argument count, without
		// comparing argument types, and invokes it on the current state.
		return typeof(LevelState).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).First(info => info.Name == method && info.GetParameters().Length == arguments.Length).Invoke(CurrentState(), arguments);
	}

	private void UntilHelicopterState(int state)
	{
		// The loop runs for at most 900 frames and reads every dialog on each frame. The assertion
		// fails if the state is not reached.
		for (int frame = 0; frame < 900 && LevelField<int>("helicopterState") != state; frame++)
		{
			EngineLoop.RunFrame();
			ReadAll();
		}
		Assert.Equal(state, LevelField<int>("helicopterState"));
	}

	private LordAntagonist TheLord()
	{
		return game.Characters.OfType<LordAntagonist>().Single();
	}

	/// <summary>
	/// Taps until no dialog or hint shows.
	/// </summary>
	private void ReadAll()
	{
		while (game.DialogSystem.IsOpen() || MessageSystem.GetMessageSystem().isShowing())
		{
			Tap(512, 400);
			Frames(1);
		}
	}

	[Fact]
	public void TheHelicopterLandsAtTheInnForTheHeroesAndFliesOff()
	{
		PlayLevel(2, false, 1);
		Assert.Empty(game.Characters.OfType<Keith>());
		UntilHelicopterState(4);
		GameObject helicopter = EngineLoop.LiveObjects.Single(item => item.name == "Helicopter");
		// Only x and z are compared, so the helicopter's height is left out.
		Assert.Equal(game.Inn.GameObject_.transform.position.x, helicopter.transform.position.x);
		Assert.Equal(game.Inn.GameObject_.transform.position.z, helicopter.transform.position.z);
		Assert.Single(game.Characters.OfType<Keith>());

		UntilHelicopterState(6);
		Frames(1);
		// One frame after state 6, the helicopter object is gone.
		Assert.DoesNotContain(EngineLoop.LiveObjects, item => item.name == "Helicopter");
	}

	[Fact]
	public void InLevelOneTheHelicopterWaitsAtTheInnUntilTheScriptFliesItOff()
	{
		PlayLevel(1, false, 0);
		UntilHelicopterState(4);
		// Even after 150 more frames in state 4, the level 1 helicopter stays.
		Frames(150);
		Assert.Equal(4, LevelField<int>("helicopterState"));
		Assert.Contains(EngineLoop.LiveObjects, item => item.name == "Helicopter");
	}

	[Fact]
	public void TheLordShoutsAndSendsHisUnitsOneByOneFromHisSideAfterTheHerosShout()
	{
		PlayLevel(203, false, 10);
		Frames(2);
		LordAntagonist lord = TheLord();
		game.StartCoroutine((IEnumerator)Call("StartLordAttack", true, 2, Enemy.Type.Blob, 250, "Lord!", "Hero!", LevelField<int>("kingListIndex"), 100));
		Frames(1);
		// The Lord shouts first, and the Hero's line follows 31 frames later. With it comes one
		// Blob at full hit points of 100, chasing the King from the tile left of the Lord. A
		// second Blob follows after 30 more frames.
		Assert.Contains("Lord!", Drawn());
		Assert.DoesNotContain("Hero!", Drawn());

		Frames(31);
		Assert.Contains("Hero!", Drawn());
		Blob first = game.Characters.OfType<Blob>().Single();
		Assert.Equal(first.StartHitPoints, first.HitPoints);
		Assert.Equal(100, first.StartHitPoints);
		Assert.Equal(Enemy.State.ChasingKing, first.State_);
		Assert.Equal(lord.CurrentTile.GridPosition - new Vector2(1, 0), first.CurrentTile.GridPosition);

		Frames(30);
		Assert.Equal(2, game.Characters.OfType<Blob>().Count());
	}

	[Fact]
	public void TheLordsAttackEndsWhenHeLeavesTheLevel()
	{
		PlayLevel(203, false, 10);
		Frames(2);
		game.StartCoroutine((IEnumerator)Call("StartLordAttack", false, 3, Enemy.Type.Blob, 7, string.Empty, string.Empty, LevelField<int>("kingListIndex"), 0));
		// With the Lord killed, within 40 frames lordAntagonistIndex is -1 and no Blob is sent.
		TheLord().HitPoints = 0;
		Frames(40);
		Assert.Equal(-1, LevelField<int>("lordAntagonistIndex"));
		Assert.Empty(game.Characters.OfType<Blob>());
	}

	[Fact]
	public void TheLordsFireballFliesToTheKingAndHurtsHimAndHeHealsHimselfFully()
	{
		PlayLevel(203, false, 10);
		Frames(2);
		King king = TheKing();
		game.StartCoroutine((IEnumerator)Call("ZapKing"));
		Frames(1);
		// The fireball has not hit after one frame, and it has hit for 50 after 61 frames. One
		// frame after that it has been removed.
		Assert.Equal(king.StartHitPoints, king.HitPoints);
		Frames(60);
		Assert.Equal(king.StartHitPoints - 50, king.HitPoints);
		Frames(1);
		Assert.DoesNotContain(EngineLoop.LiveObjects, item => item.name == "Fireball");

		LordAntagonist lord = TheLord();
		lord.HitPoints = lord.StartHitPoints / 4;
		// A quarter of the start hit points reads 0.25, and Heal brings the Lord back to 1.0.
		Assert.Equal(0.25f, lord.HitpointsPercentage());
		lord.Heal();
		Assert.Equal(1.0f, lord.HitpointsPercentage());
	}

	[Fact]
	public void TheKingTeleportsOntoATileAndTheHeroesHitHarderByTheGivenMultiple()
	{
		PlayLevel(1, true, 1);
		Keith keith = game.Characters.OfType<Keith>().Single();
		float damage = keith.AttackDamage;
		Call("UpgradeAttackDamageHeroes", 2.8f);
		Call("UpgradeAttackDamageHeroes", 1.5f);
		// The multiples do not add up: the second call sets 1.5 times the damage Keith started
		// with, and the King keeps a new King's damage.
		Assert.Equal(damage * 1.5f, keith.AttackDamage, 3);
		Assert.Equal(TheKing().AttackDamage, new King(new GameObject("King")).AttackDamage);

		Tile from = TheKing().CurrentTile;
		Call("TeleportKing", game.Grid[2, 8]);
		Assert.Same(TheKing(), game.Grid[2, 8].UnitEntity);
		Assert.Null(from.UnitEntity);
		// Grid (2, 8) lands at world (20, 80), which is ten units per tile.
		Assert.Equal(20.0f, TheKing().GameObject_.transform.position.x);
		Assert.Equal(80.0f, TheKing().GameObject_.transform.position.z);
	}

	[Fact]
	public void AnEnemyOnItsWayShoutsALineOfItsKindOnce()
	{
		PlayLevel(1, true, 1);
		SetLevelField("holdEnemyWaves", true);
		Enemy blob = game.AddEnemy(Enemy.Type.Blob, game.Grid[12, 0], 1, null);
		blob.PathCoordinates = PathFinder.GetPathFinder().FindPath(game.Grid, blob.CurrentTile, TheKing().CurrentTile, Character.NavigationType.Floor, false, blob);
		blob.StartChasingKing();
		// The lines are all the Language fields whose names start with BLOBSHOUT, read by
		// reflection.
		string[] lines = typeof(Language).GetFields().Where(field => field.Name.StartsWith("BLOBSHOUT")).Select(field => (string)field.GetValue(null)).ToArray();
		bool shouted = false;
		for (int frame = 0; frame < 900 && !shouted; frame++)
		{
			EngineLoop.RunFrame();
			shouted = Drawn().Any(text => lines.Contains(text));
		}
		Assert.True(shouted);
		// After the shout the blob's Shout is empty again.
		Assert.Equal(string.Empty, blob.Shout);
	}

	[Fact]
	public void InLevelOneTheFightBeginsOnceTheHintsAreRead()
	{
		PlayLevel(1, false, 0);
		UntilHelicopterState(4);
		Enemy skeleton = game.Characters.OfType<CommonSkeleton>().First();
		// MoveCharacter sends Keith onto the skeleton's tile, and within 120 frames the skeleton
		// has been hurt.
		Call("MoveCharacter", game.Characters.OfType<Keith>().Single(), skeleton.CurrentTile);
		Frames(120);
		Assert.True(skeleton.HitPoints < skeleton.StartHitPoints);
	}

	[Fact]
	public void InLevelOneTheKingWalksToTheFirstOrbThoughKeithFoundBothEarly()
	{
		PlayLevel(1, false, 0);
		UntilHelicopterState(4);
		Keith keith = game.Characters.OfType<Keith>().Single();
		Tile firstOrb = game.Grid[(int)game.PowerOrbs[0].GridCoordinates.x, (int)game.PowerOrbs[0].GridCoordinates.y];
		// ToArray copies the orbs first, so the loop does not walk a list that collecting may
		// change.
		foreach (PowerOrb orb in game.PowerOrbs.ToArray())
		{
			Call("MoveCharacter", keith, game.Grid[(int)orb.GridCoordinates.x, (int)orb.GridCoordinates.y]);
			for (int frame = 0; frame < 900 && keith.WalkEnabled; frame++)
			{
				EngineLoop.RunFrame();
				ReadAll();
			}
		}
		// Keith has collected both orbs in the level's temporary count.
		Assert.Equal(2, LevelField<int>("tempBlueOrbs"));

		SetLevelField("levelState", 14);
		Frames(2);
		// Even so, the King is sent to the first orb's tile.
		Assert.Same(firstOrb, TheKing().TargetTile);
	}

	[Fact]
	public void LevelSixRunsFromTheHelicopterToVictory()
	{
		PlayLevel(6, false, 5);
		UntilHelicopterState(4);
		Frames(2);
		Assert.Equal(3, game.Characters.OfType<Hero>().Count());
		Assert.True(game.DialogSystem.IsOpen());
		ReadAll();

		// With 19 waves destroyed, TUT6_1 shows within 150 frames. With 21, a last dialog opens,
		// and reading it ends in victory.
		SetLevelField("wavesDestroyed", 19);
		Frames(150);
		Assert.Contains(Language.TUT6_1, Drawn());
		ReadAll();

		SetLevelField("wavesDestroyed", 21);
		Frames(2);
		Assert.True(game.DialogSystem.IsOpen());
		ReadAll();
		Assert.True(LevelField<bool>("victory"));
		Assert.Contains(Language.ENEMIES_DESTR, Drawn());
	}
}
