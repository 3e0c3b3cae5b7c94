/*
 * These tests drive dialogs and hints through a LevelState built straight on the game, whose
 * private LoadDialog and PopHint are called by reflection. Each test then runs frames and taps and
 * checks what the GUI recorded. Dialogs go to game.DialogSystem and hints to the MessageSystem
 * singleton, and the tests follow each through its messages, its closing, and the one frame its
 * Ended flag stays true. The hand overlay lives in its own HandSystem and outlasts the hints until
 * Stop is called. Popups and sounds are checked through DialogSystem and SoundManager_ directly.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The dialog, hint, popup and sound parts as a level drives them: through LevelState's own
/// LoadDialog and PopHint, with Game.OnGUI drawing them and taking the taps.
/// </summary>
public class DialogAndHintTests : GameDriver
{
	/// <summary>
	/// This LevelState is made directly rather than entered through ChangeState. Its LoadDialog and
	/// PopHint still feed the game's DialogSystem and the shared MessageSystem.
	/// </summary>
	private readonly LevelState level;

	public DialogAndHintTests()
	{
		StartGame();
		level = new LevelState(game);
		// MessageSystem is reached through a static accessor, so Reset gives each test an empty
		// hint queue.
		MessageSystem.GetMessageSystem().Reset();
	}

	private static void Tap()
	{
		Tap(1000, 20);
	}

	private static bool Drawn(string text)
	{
		// Compares text exactly against every recorded GUI call, so it matches both labels and
		// texture paths.
		return GUI.Calls.Any(call => call.text == text);
	}

	/// <summary>
	/// Calls the private LevelState method; arguments left out take their defaults.
	/// </summary>
	private void Call(string method, params object[] args)
	{
		MethodInfo info = typeof(LevelState).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
		// Any parameter past the given arguments gets Type.Missing, so Invoke uses its declared
		// default. For example, Call("PopHint", text, false) fills every parameter after the
		// second with its default. Arguments beyond the method's parameter count are dropped.
		object[] all = Enumerable.Range(0, info.GetParameters().Length).Select(i => i < args.Length ? args[i] : Type.Missing).ToArray();
		info.Invoke(level, all);
	}

	[Fact]
	public void ADialogShowsOneMessagePerTapAndEndsForOneFrame()
	{
		Call("LoadDialog", 7);
		EngineLoop.RunFrame();
		Assert.True(game.DialogSystem.IsOpen());
		// Dialog 7 has three messages. The first is showing, so two are left.
		Assert.Equal(2, game.DialogSystem.MessagesLeft());
		Assert.True(Drawn("King") && Drawn("Dialog 7, message 1 of 3."));

		Tap();
		Assert.Equal(1, game.DialogSystem.MessagesLeft());
		Assert.True(Drawn("Keith") && Drawn("Dialog 7, message 2 of 3."));
		Tap();
		Assert.Equal(0, game.DialogSystem.MessagesLeft());
		// With no messages left, the last message is still open, so Ended stays false until one
		// more tap closes it.
		Assert.False(game.DialogSystem.Ended());

		Tap();
		Assert.False(game.DialogSystem.IsOpen());
		Assert.True(game.DialogSystem.Ended());
		EngineLoop.RunFrame();
		// Ended is true only for the frame after closing. The next frame clears it and draws no
		// message.
		Assert.False(game.DialogSystem.Ended());
		Assert.False(Drawn("Dialog 7, message 3 of 3."));
	}

	[Fact]
	public void EveryDialogHasOneMessageMoreThanItsScriptWaitsFor()
	{
		// Each dialog number is paired with the same index in waits. A dialog must have at least
		// that many messages left once its first one shows.
		int[] numbers = { 7, 11, 43, 12, 16, 18, 51, 52, 54, 59, 65 };
		int[] waits = { 2, 6, 6, 11, 11, 7, 1, 11, 7, 12, 5 };
		for (int i = 0; i < numbers.Length; i++)
		{
			Call("LoadDialog", numbers[i]);
			Assert.True(game.DialogSystem.MessagesLeft() >= waits[i], "dialog " + numbers[i]);
		}
		// Every number the scripts load opens: 2 to 68 but 20 and 21.
		foreach (int number in Enumerable.Range(2, 67).Where(number => number != 20 && number != 21))
		{
			Call("LoadDialog", number);
			Assert.True(game.DialogSystem.IsOpen());
		}
	}

	[Fact]
	public void HintsInEveryFormShowOnePerTapThenEndForOneFrame()
	{
		Call("PopHint", Language.FIERCELOCATION);
		Call("PopHint", "Select a new location.", false);
		Call("PopHint", Language.TUT201_1, false, true);
		Call("PopHint", Language.TUT1_1, false, true, "Textures/UI/Tutorial_ProtectKing", new Vector2(303, 298));
		Call("PopHint", Language.TUT1_9, false, true, "Textures/UI/Hands_Tilt copy", new Vector2(273, 151), 0.136f);
		EngineLoop.RunFrame();
		Assert.True(MessageSystem.GetMessageSystem().isShowing());
		Assert.True(Drawn(Language.FIERCELOCATION));
		// The first hint takes no third argument, so it is drawn without the continue prompt.
		Assert.False(Drawn(Language.TAPCONTINUE));

		Tap();
		Assert.True(Drawn("Select a new location.") && !Drawn(Language.FIERCELOCATION));
		Tap();
		// The hints queued with a third argument of true are drawn with the continue prompt.
		Assert.True(Drawn(Language.TUT201_1) && Drawn(Language.TAPCONTINUE));
		Tap();
		Assert.True(Drawn(Language.TUT1_1) && Drawn("Textures/UI/Tutorial_ProtectKing"));
		Assert.False(Drawn("Textures/UI/Tutorial_Hand"));
		Tap();
		GUI.Call hand = GUI.Calls.Single(call => call.text == "Textures/UI/Tutorial_Hand");
		Assert.Equal(273, hand.rect.x);
		// The hand's width is the given fraction of the screen width. For example, 0.136 on a
		// 1024-pixel screen gives 139.264.
		Assert.Equal(0.136f * Screen.width, hand.rect.width, 3);
		// The fifth hint is still showing, so the queue has not ended yet.
		Assert.False(MessageSystem.GetMessageSystem().Ended());

		Tap();
		Assert.False(MessageSystem.GetMessageSystem().isShowing());
		Assert.True(MessageSystem.GetMessageSystem().Ended());
		EngineLoop.RunFrame();
		Assert.False(MessageSystem.GetMessageSystem().Ended());
		// The hand stays up after the hints end until HandSystem.Stop is called. After that, the
		// next frame no longer draws it.
		HandSystem.GetHandSystem().Stop();
		EngineLoop.RunFrame();
		Assert.False(Drawn("Textures/UI/Tutorial_Hand"));
	}

	[Fact]
	public void ResetEmptiesTheHintQueue()
	{
		Call("PopHint", Language.SELWALL);
		Call("PopHint", Language.UNITWALL);
		MessageSystem.GetMessageSystem().Reset();
		EngineLoop.RunFrame();
		Assert.False(MessageSystem.GetMessageSystem().isShowing());
		Assert.False(Drawn(Language.SELWALL) || Drawn(Language.UNITWALL));
	}

	[Fact]
	public void TheTapOfTheFrameThatOpensADialogOrQueuesAHintDoesNotCloseIt()
	{
		// A release is queued before the frame in which the dialog and hint are opened. That frame
		// must still leave both showing.
		Input.Release(new Vector3(1000, 748, 0));
		Call("LoadDialog", 2);
		Call("PopHint", Language.SELWALL);
		EngineLoop.RunFrame();
		Assert.Equal(2, game.DialogSystem.MessagesLeft());
		Assert.True(MessageSystem.GetMessageSystem().isShowing());
	}

	[Fact]
	public void APopupShowsOverItsSpeakerForItsTimeOrUntilClosed()
	{
		Character keith = new Character(new GameObject("Keith"));
		keith.GameObject_.transform.position = new Vector3(1, 0, 2);
		game.DialogSystem.AddPopup(Language.KEITHSHOUT6, 1.0f, keith);
		EngineLoop.RunFrame();
		Vector3 point = Camera.main.WorldToScreenPoint(keith.GameObject_.transform.position);
		GUI.Call label = GUI.Calls.Single(call => call.text == Language.KEITHSHOUT6);
		// The label is centred on the speaker's screen x. Its bottom edge sits at the speaker's
		// point, flipped into GUI y by subtracting from Screen.height.
		Assert.Equal(point.x, label.rect.x + label.rect.width / 2, 3);
		Assert.Equal(Screen.height - point.y, label.rect.y + label.rect.height, 3);

		Frames(30);
		// After 30 frames, the popup given 1.0 is no longer drawn.
		Assert.False(Drawn(Language.KEITHSHOUT6));
		game.DialogSystem.AddPopup(Language.KEITHSHOUT6, 3.0f, keith);
		// CloseAllPopups removes a popup before its 3.0 time has run out.
		game.DialogSystem.CloseAllPopups();
		EngineLoop.RunFrame();
		Assert.False(Drawn(Language.KEITHSHOUT6));
	}

	[Fact]
	public void SoundClipsPlayAndTheMusicTrackReplacesTheLastOne()
	{
		AudioSource step = game.SoundManager_.PlaySoundClip("Audio/step1", game.gameObject, false);
		Assert.Equal("Audio/step1", step.clip.name);
		Assert.Same(game.gameObject, step.gameObject);

		game.SoundManager_.FadeInBackgroundMusic(0, 0.2f);
		game.SoundManager_.FadeInBackgroundMusic(1, 0.3f);
		// Starting a second track leaves exactly one object named "Music", which plays track 1 at
		// the newer volume of 0.3.
		AudioSource music = EngineLoop.LiveObjects.Single(gameObject => gameObject.name == "Music").GetComponent<AudioSource>();
		Assert.Equal("Audio/Music_Levels", music.clip.name);
		Assert.True(music.loop);
		Assert.Equal(0.3f, music.volume);
	}
}
