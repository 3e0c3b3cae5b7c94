using System;
using System.Collections;
using PreviewLabs;
using UnityEngine;

/// <summary>
/// The world map: the levels the active profile has unlocked, Siege Mode on the completed ones, the
/// skill window, the shop and the way back to the profiles.
/// </summary>
public class WorldMapState : GameState
{
	private SkillWindow skillWindow;
	private int skillWindowCharacter;
	private ShopWindow shopWindow;

	public WorldMapState(Game game)
	{
		this.game = game;
	}

	public override IEnumerator Init()
	{
		while (!game.StateExitComplete)
		{
			yield return null;
		}
		if (game.OpenShopAfterLevel)
		{
			game.OpenShopAfterLevel = false;
			shopWindow = new ShopWindow();
		}
	}

	public override void Update()
	{
		if (skillWindow == null)
		{
			return;
		}
		switch (skillWindow.Update())
		{
		case SkillWindow.State.Back:
			skillWindowCharacter = skillWindow.Exit();
			skillWindow = null;
			Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].Save();
			break;
		case SkillWindow.State.Inventory:
			game.ShowStatWindow();
			break;
		}
	}

	public override void OnGUI()
	{
		if (skillWindow != null)
		{
			skillWindow.OnGUI();
			return;
		}
		if (shopWindow != null)
		{
			if (!shopWindow.OnGUI())
			{
				shopWindow = null;
			}
			return;
		}

		Profile profile = Game.PROFILES[Game.ACTIVE_PROFILE_INDEX];
		GUI.Label(new Rect(Screen.width * 0.65f, Screen.height * 0.03f, Screen.width * 0.33f, Screen.height * 0.06f), profile.Name + " - " + Language.POWERORBS + ": " + profile.BlueOrbs);
		if (GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.03f, Screen.width * 0.18f, Screen.height * 0.07f), Language.SKILLSBTN))
		{
			skillWindow = new SkillWindow(skillWindowCharacter);
		}
		if (GUI.Button(new Rect(Screen.width * 0.22f, Screen.height * 0.03f, Screen.width * 0.18f, Screen.height * 0.07f), Language.SHOP_BTN))
		{
			shopWindow = new ShopWindow();
		}
		if (GUI.Button(new Rect(Screen.width * 0.42f, Screen.height * 0.03f, Screen.width * 0.18f, Screen.height * 0.07f), Language.PROFILES))
		{
			game.ChangeState(Game.State.MainMenuState);
			return;
		}

		DrawLevels(Language.CAMPAIGN, 1, Math.Min(profile.HighestCompletedLevel + 1, Game.TOTAL_AMOUNT_LEVELS), profile.HighestCompletedLevel, 0.15f);
		// A bought level pack follows the free campaign, from its first level on.
		if (profile.HighestCompletedLevel >= Game.TOTAL_AMOUNT_LEVELS)
		{
			if (PlayerPrefs.GetInt("levelPack1") == 1)
			{
				DrawLevels(Language.LVLPACK1, 101, Math.Min(Math.Max(profile.HighestCompletedBonusLevelPack1, 100) + 1, 104), profile.HighestCompletedBonusLevelPack1, 0.4f);
			}
			if (PlayerPrefs.GetInt("levelPack2") == 1)
			{
				DrawLevels(Language.LVLPACK2, 201, Math.Min(Math.Max(profile.HighestCompletedBonusLevelPack2, 200) + 1, 203), profile.HighestCompletedBonusLevelPack2, 0.65f);
			}
		}
	}

	/// <summary>
	/// A row of buttons for the levels first to last, with a Siege Mode button below each level up
	/// to completed.
	/// </summary>
	private void DrawLevels(string title, int first, int last, int completed, float y)
	{
		for (int level = first; level <= last; level++)
		{
			Rect rect = new Rect(Screen.width * (0.02f + (level - first) * 0.096f), Screen.height * y, Screen.width * 0.088f, Screen.height * 0.08f);
			if (GUI.Button(rect, title + " " + (level - first + 1)))
			{
				Play(level, false);
			}
			rect.y += Screen.height * 0.1f;
			if (level <= completed && GUI.Button(rect, Language.SIEGEMODE))
			{
				Play(level, true);
			}
		}
	}

	private void Play(int level, bool siegeMode)
	{
		game.LevelNumber = level;
		game.SiegeMode = siegeMode;
		game.ChangeState(Game.State.LevelState);
	}
}
