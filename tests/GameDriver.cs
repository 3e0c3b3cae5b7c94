using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Drives the game as the example does: a fresh profile folder, frames, taps, and what was drawn.
/// </summary>
public class GameDriver
{
	protected Game game;

	/// <summary>
	/// A game on a fresh profile file that keeps the given profiles in their slots, started to the
	/// profile panel.
	/// </summary>
	protected void StartGame(params Profile[] profiles)
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		foreach (Profile profile in profiles)
		{
			profile.Save();
		}
		Restart();
	}

	/// <summary>
	/// A new start of the game on the same profile folder, run to the profile panel.
	/// </summary>
	protected void Restart()
	{
		EngineLoop.Reset();
		game = new GameObject("Game").AddComponent<Game>();
		Frames(40);
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			EngineLoop.RunFrame();
		}
	}

	protected static void Tap(float x, float y)
	{
		Vector3 position = new Vector3(x, Screen.height - y, 0);
		Input.Move(position);
		EngineLoop.RunFrame();
		Input.Release(position);
		EngineLoop.RunFrame();
	}

	protected static void TapButton(string text)
	{
		TapRect(GUI.Calls.First(call => call.kind == "Button" && call.text == text).rect);
	}

	/// <summary>
	/// Level number played on a profile that has completed highestCompletedLevel, in Siege Mode
	/// when siege, as the world map starts it, run until it has loaded; a pack's level with the pack
	/// bought in the test's own data.
	/// </summary>
	protected void PlayLevel(int number, bool siege, int highestCompletedLevel)
	{
		StartGame(Kept(0, highestCompletedLevel));
		if (number > 100)
		{
			PreviewLabs.PlayerPrefs.SetInt("levelPack" + number / 100, 1);
		}
		Game.ACTIVE_PROFILE_INDEX = 0;
		game.LevelNumber = number;
		game.SiegeMode = siege;
		game.ChangeState(Game.State.LevelState);
		UntilLoaded();
	}

	protected void UntilLoaded()
	{
		do
		{
			EngineLoop.RunFrame();
		}
		while (game.Loading);
	}

	/// <summary>
	/// A finger put down over one point of the map, moved and lifted over another.
	/// </summary>
	protected static void Drag(Vector3 from, Vector3 to)
	{
		Input.Move(Camera.main.WorldToScreenPoint(from));
		EngineLoop.RunFrame();
		Input.Move(Camera.main.WorldToScreenPoint(to));
		EngineLoop.RunFrame();
		Input.Release(Camera.main.WorldToScreenPoint(to));
		EngineLoop.RunFrame();
	}

	protected T LevelField<T>(string name)
	{
		return (T)typeof(LevelState).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(CurrentState());
	}

	protected void SetLevelField(string name, object value)
	{
		typeof(LevelState).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(CurrentState(), value);
	}

	protected King TheKing()
	{
		return game.Characters.OfType<King>().Single();
	}

	/// <summary>
	/// A tap in the middle of rect, in GUI pixels.
	/// </summary>
	protected static void TapRect(Rect rect)
	{
		Tap(rect.x + rect.width / 2, rect.y + rect.height / 2);
	}

	protected static string[] Drawn()
	{
		return GUI.Calls.Select(call => call.text).ToArray();
	}

	protected GameState CurrentState()
	{
		return (GameState)typeof(Game).GetField("currentState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
	}

	/// <summary>
	/// A used profile for slot index.
	/// </summary>
	protected static Profile Kept(int index, int highestCompletedLevel = 0, int pack1 = 0)
	{
		Profile profile = new Profile();
		profile.Index = index;
		profile.Name = "Kept" + index;
		profile.Seconds = 1;
		profile.HighestCompletedLevel = highestCompletedLevel;
		profile.HighestCompletedBonusLevelPack1 = pack1;
		return profile;
	}
}
