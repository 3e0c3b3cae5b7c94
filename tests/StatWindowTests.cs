/*
 * Opens the stat window with the S key and edits its fields by typing text and then tapping a
 * field. The tests read the labels and fields back by their GUI rects from the recorded draw
 * calls. Save writes Stats.xml under persistentDataPath, and Restart shows that the next run reads
 * it back. NEXT steps the window through the characters in slot order.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StatWindowTests : GameDriver
{
	// GUI pixels (y from the top) of the King's attackDamageStat field, the derived value beside
	// it, and the window's buttons: the window sits at (10, 100).
	private static readonly Vector2 ATTACK_DAMAGE_FIELD = new Vector2(200, 160);
	private static readonly Vector2 SAVE = new Vector2(70, 360);
	private static readonly Vector2 NEXT = new Vector2(200, 130);

	private static void PressS()
	{
		Input.PressKey(KeyCode.S);
		Frames(1);
	}

	/// <summary>
	/// The text drawn at GUI pixel (x, y) in the last frame.
	/// </summary>
	private static string TextAt(string kind, float x, float y)
	{
		// Last picks the most recent matching draw call, and the rect is matched by exact
		// equality.
		return GUI.Calls.Last(call => call.kind == kind && call.rect.x == x && call.rect.y == y).text;
	}

	private static float DerivedValue(float y)
	{
		// The y of 150 is the attack damage row, and 230 is the hit points row.
		return float.Parse(TextAt("Label", 240, y));
	}

	[Fact]
	public void TheKeySShowsAndHidesTheStatWindowAndTheSkillWindowsStatsButtonShowsIt()
	{
		StartGame(Kept(0));
		PressS();
		Assert.Contains(GUI.Calls, call => call.kind == "Window" && call.text == "Stats");
		Assert.Contains(GUI.Calls, call => call.text == "'S' to close");
		PressS();
		// A second press of S hides the window.
		Assert.DoesNotContain(GUI.Calls, call => call.kind == "Window");

		Tap(100, 300);
		Frames(1);
		TapButton(Language.SKILLSBTN);
		Tap(300, 720);
		Assert.Contains(GUI.Calls, call => call.kind == "Window");
	}

	[Fact]
	public void ATapInTheStatWindowAnswersOnlyItAndNotTheWorldMapBeneath()
	{
		StartGame(Kept(0));
		Tap(100, 300);
		PressS();
		Tap(70, 130);
		Assert.IsType<WorldMapState>(CurrentState());
	}

	[Fact]
	public void ANumberTypedChangesTheDerivedValueAndTheNextRunReadsWhatSaveStored()
	{
		StartGame();
		string folder = Application.persistentDataPath;
		PressS();
		GUI.Type("12");
		Tap(ATTACK_DAMAGE_FIELD.x, ATTACK_DAMAGE_FIELD.y);
		// At level 1 the derived value equals the typed value.
		Assert.Equal(12f, DerivedValue(150));
		Tap(SAVE.x, SAVE.y);
		Assert.True(File.Exists(Path.Combine(folder, "Stats.xml")));
		// The 7 is never saved, so after Restart the field shows the saved 12.
		GUI.Type("7");
		Tap(ATTACK_DAMAGE_FIELD.x, ATTACK_DAMAGE_FIELD.y);

		Restart();
		PressS();
		Assert.Equal("12", TextAt("TextField", 190, 150));
	}

	[Fact]
	public void LettersTypedLeaveTheStatAsItWas()
	{
		StartGame();
		PressS();
		GUI.Type("ab");
		Tap(ATTACK_DAMAGE_FIELD.x, ATTACK_DAMAGE_FIELD.y);
		Frames(1);
		// The letters are not taken: both the field and the derived value stay at 5.
		Assert.Equal("5", TextAt("TextField", 190, 150));
		Assert.Equal(5f, DerivedValue(150));
	}

	[Fact]
	public void TheKingScalesByThirtyAndEnemiesByFivePercentALevelWhileHeroesDoNot()
	{
		StartGame();
		game.LevelNumber = 5;
		PressS();
		// King: attack damage 5 and hit points 300, times 1 + 4 * 0.30.
		Assert.Equal(11f, DerivedValue(150), 3);
		Assert.Equal(660f, DerivedValue(230), 3);
		// Amy (slot 1): attack damage 16, times 1.
		Tap(NEXT.x, NEXT.y);
		Assert.Equal(16f, DerivedValue(150), 3);
		// CommonSkeleton (slot 7): attack damage 4 and hit points 20, times 1 + 4 * 0.05.
		for (int slot = 2; slot <= 7; slot++)
		{
			// Six taps move from Amy in slot 1 to the CommonSkeleton in slot 7.
			Tap(NEXT.x, NEXT.y);
		}
		Assert.Equal("CommonSkeleton", TextAt("Label", 90, 120));
		Assert.Equal(4.8f, DerivedValue(150), 3);
		Assert.Equal(24f, DerivedValue(230), 3);
	}

	[Fact]
	public void ACriticalChanceSavedReachesAmyInPlay()
	{
		PlayLevel(1, true, 3);
		PressS();
		Tap(NEXT.x, NEXT.y);
		GUI.Type("30");
		Tap(200, 260);
		Tap(SAVE.x, SAVE.y);
		// Save pushes the typed 30 into the Amy already in play.
		Assert.Equal(30, game.Characters.OfType<Amy>().Single().CriticalChanceStat);
	}
}
