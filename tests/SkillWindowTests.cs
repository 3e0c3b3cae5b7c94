using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SkillWindowTests
{
	private static readonly Vector2 FIRST_SKILL = new Vector2(600, 250);
	private static readonly Vector2 BUY = new Vector2(1000, 600);
	private static readonly Vector2 LEFT = new Vector2(90, 400);
	private static readonly Vector2 RIGHT = new Vector2(170, 400);

	/// <summary>
	/// A skill window on a new profile in a fresh folder, with no Game running.
	/// </summary>
	private static SkillWindow OpenWindow(int blueOrbs, int highestCompletedLevel)
	{
		EngineLoop.Reset();
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Game.ACTIVE_PROFILE_INDEX = 0;
		Game.PROFILES[0] = new Profile();
		Game.PROFILES[0].BlueOrbs = blueOrbs;
		Game.PROFILES[0].HighestCompletedLevel = highestCompletedLevel;
		return new SkillWindow(0);
	}

	/// <summary>
	/// Releases the pointer at GUI pixel point (y from the top) for the window's Update.
	/// </summary>
	private static void Tap(SkillWindow window, Vector2 point)
	{
		Input.Release(new Vector3(point.x, Screen.height - point.y, 0));
		window.Update();
		EngineLoop.RunFrame();
	}

	private static List<string> Drawn(SkillWindow window)
	{
		EngineLoop.RunFrame();
		window.OnGUI();
		return GUI.Calls.Select(call => call.text).ToList();
	}

	[Fact]
	public void BuyingTheFirstSkillWithEnoughOrbsPaysItsPriceAndRaisesItsLevel()
	{
		SkillWindow window = OpenWindow(500, 0);
		List<string> drawn = Drawn(window);
		Assert.Contains(Language.SKILL_NAME_KEITH1, drawn);
		Assert.Contains(Language.SKILL_NAME_KEITH2, drawn);
		Assert.Contains("30", drawn);

		Tap(window, FIRST_SKILL);
		Tap(window, BUY);

		Assert.Equal(470, Game.PROFILES[0].BlueOrbs);
		Assert.Equal(1, Game.PROFILES[0].skillLevels[0]);
		drawn = Drawn(window);
		Assert.Contains("470", drawn);
		Assert.Contains("1", drawn);
		Assert.Contains("60", drawn);
		Assert.Contains(Language.SKILL_ATTR_1 + ":", drawn);
	}

	[Fact]
	public void BuyingWithoutEnoughOrbsIsRefused()
	{
		SkillWindow window = OpenWindow(29, 0);
		Tap(window, FIRST_SKILL);
		Tap(window, BUY);

		Assert.Equal(29, Game.PROFILES[0].BlueOrbs);
		Assert.Equal(0, Game.PROFILES[0].skillLevels[0]);
		Assert.Contains("Textures/UI/Skills_Cantbuybtn", Drawn(window));
	}

	[Fact]
	public void TheArrowsSkipCharactersTheProfileHasNotUnlocked()
	{
		// Level 5 unlocks Amy and Godfrey; Crazy, Carlos and Pato stay locked (no pack bought).
		SkillWindow window = OpenWindow(0, 5);
		Tap(window, LEFT);
		Assert.Contains("Textures/UI/Skills_Godfrey", Drawn(window));
		Tap(window, RIGHT);
		Assert.Contains("Textures/UI/Skills_Keith", Drawn(window));
		Tap(window, RIGHT);
		Assert.Contains("Textures/UI/Skills_Amy", Drawn(window));
		Assert.Contains(Language.SKILL_NAME_AMY1, Drawn(window));
	}

	[Fact]
	public void EverySkillHasTenRisingPricesAndTenRisingValuesPerUpgrade()
	{
		Skills skills = Skills.GetSkills();
		for (int index = 0; index < 12; index++)
		{
			Skill skill = skills.GetSkill(index);
			Assert.False(string.IsNullOrEmpty(skill.name));
			Assert.False(string.IsNullOrEmpty(skill.description));
			Assert.Equal(10, skill.prices.Length);
			Assert.True(skill.prices.Zip(skill.prices.Skip(1), (a, b) => a < b).All(rises => rises));
			Assert.InRange(skill.skillUpgrades.Count, 1, 3);
			foreach (SkillUpgrade upgrade in skill.skillUpgrades)
			{
				Assert.Equal(10, upgrade.Values.Length);
				Assert.True(upgrade.Values.Zip(upgrade.Values.Skip(1), (a, b) => a < b).All(rises => rises));
			}
		}
	}
}
