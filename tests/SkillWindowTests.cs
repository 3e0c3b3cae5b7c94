/*
 * Opens the world map's skill window for a kept profile in slot 0 with the given orbs and
 * progress. The tests tap rows, arrows and the buy button at fixed pixels, then check the drawn
 * texts and textures, profile 0 in memory, and the profile kept on disk. The last test reads the
 * skill table through Skills.GetSkills without any window.
 */
using System.Linq;
using Xunit;

public class SkillWindowTests : GameDriver
{
	/// <summary>
	/// The world map's skill window for a kept profile in slot 0 with these orbs and progress.
	/// </summary>
	private void OpenSkillWindow(int blueOrbs, int highestCompletedLevel)
	{
		Profile profile = Kept(0, highestCompletedLevel);
		profile.BlueOrbs = blueOrbs;
		StartGame(profile);
		Tap(100, 300);
		Frames(1);
		TapButton(Language.SKILLSBTN);
		Frames(1);
	}

	[Fact]
	public void BuyingTheFirstSkillWithEnoughOrbsPaysItsPriceRaisesItsLevelAndIsKept()
	{
		OpenSkillWindow(500, 0);
		string[] drawn = Drawn();
		Assert.Contains(Language.SKILL_NAME_KEITH1, drawn);
		Assert.Contains(Language.SKILL_NAME_KEITH2, drawn);
		// The first level of Keith's first skill costs 30. After buying it, the drawn values show
		// 470 orbs left and the next price, 60.
		Assert.Contains("30", drawn);

		Tap(600, 250);
		Tap(1000, 600);

		drawn = Drawn();
		Assert.Contains("470", drawn);
		Assert.Contains("60", drawn);
		Assert.Contains(Language.SKILL_ATTR_1 + ":", drawn);
		// Only after this tap does Profile.Load see the 470 orbs and skill level 1.
		Tap(60, 720);
		Assert.Equal(470, Profile.Load(0).BlueOrbs);
		Assert.Equal(1, Profile.Load(0).skillLevels[0]);
	}

	[Fact]
	public void BuyingWithoutEnoughOrbsIsRefused()
	{
		// The orbs are one short of the price of 30, so nothing changes and the can't-buy texture
		// is drawn.
		OpenSkillWindow(29, 0);
		Tap(600, 250);
		Tap(1000, 600);

		Assert.Equal(29, Game.PROFILES[0].BlueOrbs);
		Assert.Equal(0, Game.PROFILES[0].skillLevels[0]);
		Assert.Contains("Textures/UI/Skills_Cantbuybtn", Drawn());
	}

	[Fact]
	public void TheArrowsSkipCharactersTheProfileHasNotUnlocked()
	{
		// Level 5 unlocks Amy and Godfrey; Crazy, Carlos and Pato stay locked (no pack bought).
		OpenSkillWindow(0, 5);
		// The left arrow goes from Keith to Godfrey, and the right arrow goes back through Keith
		// to Amy. Locked characters are never shown.
		Tap(90, 400);
		Assert.Contains("Textures/UI/Skills_Godfrey", Drawn());
		Tap(170, 400);
		Assert.Contains("Textures/UI/Skills_Keith", Drawn());
		Tap(170, 400);
		Assert.Contains("Textures/UI/Skills_Amy", Drawn());
		Assert.Contains(Language.SKILL_NAME_AMY1, Drawn());
	}

	[Fact]
	public void EverySkillHasTenRisingPricesAndTenRisingValuesPerUpgrade()
	{
		Skills skills = Skills.GetSkills();
		// Indices 0 to 11 are the same profile skill indices that skillLevels uses.
		for (int index = 0; index < 12; index++)
		{
			Skill skill = skills.GetSkill(index);
			Assert.False(string.IsNullOrEmpty(skill.name));
			Assert.False(string.IsNullOrEmpty(skill.description));
			Assert.Equal(10, skill.prices.Length);
			// Zip pairs each price with the next one, so All holds only if the prices strictly
			// rise.
			Assert.True(skill.prices.Zip(skill.prices.Skip(1), (a, b) => a < b).All(rises => rises));
			Assert.InRange(skill.skillUpgrades.Count, 1, 3);
			foreach (SkillUpgrade upgrade in skill.skillUpgrades)
			{
				Assert.Equal(10, upgrade.Values.Length);
				Assert.True(upgrade.Values.Zip(upgrade.Values.Skip(1), (a, b) => a < b).All(rises => rises));
			}
		}
	}

	[Fact]
	public void ATapOnTheSecondRowOnlySelectsItAndTheDrawnButtonsLowerPartBuys()
	{
		OpenSkillWindow(500, 0);
		// The tap on the second row only shows its description. The tap lower down buys that
		// skill.
		Tap(850, 400);
		Assert.Contains(Language.SKILL_DESC_KEITH2, Drawn());
		Assert.Equal(0, Game.PROFILES[0].skillLevels[1]);

		Tap(900, 740);
		Assert.Equal(1, Game.PROFILES[0].skillLevels[1]);
	}
}
