/*
 * Plays the whole game through GameDriver, with screen taps, finished keyboard text and frame
 * steps, on the main menu, the world map and the shop. The tests then check the current state,
 * game fields, the profiles in Game.PROFILES, the profiles kept on disk through Profile.Load, and
 * the texts drawn in the last frame. Profiles, PlayerPrefs, the store's answer and the UI culture
 * are shared static state. Of these, only the store's answer and the culture are put back in a
 * finally block.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class ProfileAndWorldMapTests : GameDriver
{
	[Fact]
	public void ANamedNewProfileIsKeptAndPlaysLevelOne()
	{
		StartGame();
		Tap(100, 300);
		iPhoneKeyboard.Finish("Anna");
		Frames(40);

		Assert.IsType<LevelState>(CurrentState());
		Assert.Equal(1, game.LevelNumber);
		Assert.False(game.SiegeMode);
		Assert.Equal("Anna", Profile.Load(0).Name);
		// A kept profile in use reads 1 in Seconds here. Deleting a slot brings it to 0, as the
		// delete test below shows.
		Assert.Equal(1, Profile.Load(0).Seconds);
	}

	[Fact]
	public void AProfileNamedIsKeptWhenAnotherSlotIsContinuedDuringTheFade()
	{
		StartGame(Kept(0));
		Tap(200, 610);
		iPhoneKeyboard.Finish("Zed");
		Frames(5);
		// This tap comes five frames after the name is finished. The test requires the tapped
		// slot's world map to come up and the typed name still to be stored, as the drawn menu
		// shows after Restart.
		Tap(200, 300);
		Frames(2);
		Assert.IsType<WorldMapState>(CurrentState());

		Restart();
		Assert.Contains("Zed", Drawn());
	}

	[Fact]
	public void AnEmptyNameGivesTheDefaultPlayer()
	{
		StartGame();
		Tap(100, 450);
		iPhoneKeyboard.Finish(string.Empty);
		EngineLoop.RunFrame();

		// An empty name falls back to Language.DEFAULT_PLAYER. Here it is read from the in-memory
		// profile of slot 1 after a single frame.
		Assert.Equal(Language.DEFAULT_PLAYER, Game.PROFILES[1].Name);
	}

	[Fact]
	public void ContinueShowsTheUnlockedLevelsAndSiegeModeOnTheCompletedOnes()
	{
		// The second argument is the highest completed level, as OpenSkillWindow in the skill
		// window tests passes it.
		StartGame(Kept(1, 2));
		Assert.Contains("Kept1", Drawn());
		Tap(100, 450);
		Frames(2);

		Assert.IsType<WorldMapState>(CurrentState());
		string[] drawn = Drawn();
		// Two completed levels give the next level, 3, as the last campaign entry. Only the two
		// completed levels get a Siege Mode button, and no level pack is listed because none is
		// unlocked.
		Assert.Equal(new[] { "Campaign 1", "Campaign 2", "Campaign 3" }, drawn.Where(text => text.StartsWith(Language.CAMPAIGN)).ToArray());
		Assert.Equal(2, drawn.Count(text => text == Language.SIEGEMODE));
		Assert.DoesNotContain(drawn, text => text.StartsWith(Language.LVLPACK1));

		// GUI.Calls records each draw call with its text and rect. The last Siege Mode button
		// belongs to level 2, and the tap lands one pixel inside its corner.
		Rect siege = GUI.Calls.Last(call => call.text == Language.SIEGEMODE).rect;
		Tap(siege.x + 1, siege.y + 1);
		Assert.IsType<LevelState>(CurrentState());
		Assert.Equal(2, game.LevelNumber);
		Assert.True(game.SiegeMode);

		// Leaving the level takes its result into the kept profile.
		Game.PROFILES[1].BlueOrbs = 40;
		// Changing to the world map writes the in-memory profile to disk, so Profile.Load reads
		// the 40 orbs set just before.
		game.ChangeState(Game.State.WorldMapState);
		Assert.Equal(40, Profile.Load(1).BlueOrbs);
	}

	[Fact]
	public void TheLevelPacksFollowTheCampaignWithTheirOwnProgress()
	{
		StartGame(Kept(0, Game.TOTAL_AMOUNT_LEVELS, 102));
		// The packs are unlocked through PlayerPrefs keys, not through the profile.
		PreviewLabs.PlayerPrefs.SetInt("levelPack1", 1);
		PreviewLabs.PlayerPrefs.SetInt("levelPack2", 1);
		Tap(100, 300);
		Frames(2);

		string[] drawn = Drawn();
		Assert.Equal(10, drawn.Count(text => text.StartsWith(Language.CAMPAIGN)));
		Assert.Equal(new[] { "Level pack 1 1", "Level pack 1 2", "Level pack 1 3" }, drawn.Where(text => text.StartsWith(Language.LVLPACK1)).ToArray());
		Assert.Equal(new[] { "Level pack 2 1" }, drawn.Where(text => text.StartsWith(Language.LVLPACK2)).ToArray());
		// The count is twelve Siege Mode buttons over the ten campaign entries and the pack levels
		// together.
		Assert.Equal(12, drawn.Count(text => text == Language.SIEGEMODE));

		TapButton(Language.PROFILES);
		Assert.IsType<MainMenuState>(CurrentState());
	}

	[Fact]
	public void DeletingAsksFirstAndOnlyYesEmptiesTheSlotForGood()
	{
		StartGame(Kept(0));
		Tap(900, 260);
		// The first answer leaves the slot as it was saved. The second tap on delete followed by
		// the other answer empties the slot both in memory and on disk, and leaves three new-game
		// entries.
		Assert.Contains(Language.REALLYDELETE, Drawn());
		Tap(850, 370);
		Assert.DoesNotContain(Language.REALLYDELETE, Drawn());
		Assert.Equal(1, Profile.Load(0).Seconds);

		Tap(900, 260);
		Tap(740, 370);
		Assert.Equal(0, Game.PROFILES[0].Seconds);
		Assert.Equal(0, Profile.Load(0).Seconds);
		Assert.Equal(3, Drawn().Count(text => text == Language.NEW_GAME));
	}

	[Fact]
	public void TheShopsBillingRefusesUnpaidAndOnlyAPaidLevelPackIsKeptAndShown()
	{
		StartGame(Kept(0, Game.TOTAL_AMOUNT_LEVELS));
		Game.ACTIVE_PROFILE_INDEX = 0;
		// The flag is read and cleared within two frames of entering the world map, which opens
		// the shop.
		game.OpenShopAfterLevel = true;
		game.ChangeState(Game.State.WorldMapState);
		Frames(2);
		Assert.False(game.OpenShopAfterLevel);

		TapButton(Language.IAP);
		Assert.Contains(Language.SHOPERROR_1, Drawn());
		Assert.Contains(Language.SHOPERROR_2, Drawn());
		Assert.Equal(0, PreviewLabs.PlayerPrefs.GetInt("levelPack1"));

		// Only the second purchase is answered as paid. The finally block puts refusal back, so
		// any later test sees unpaid answers again.
		StoreBilling.AnswerPaid(true);
		try
		{
			// ElementAt(1) is the second IAP button, and buying it stores levelPack2 = 1.
			Rect secondBuy = GUI.Calls.Where(call => call.text == Language.IAP).ElementAt(1).rect;
			Tap(secondBuy.x + 1, secondBuy.y + 1);
		}
		finally
		{
			StoreBilling.AnswerPaid(false);
		}
		Assert.DoesNotContain(Language.SHOPERROR_1, Drawn());
		Assert.Equal(1, PreviewLabs.PlayerPrefs.GetInt("levelPack2"));

		TapButton(Language.FREE);
		// TapjoyAndroid.Calls records the offer wall calls made through the Tapjoy plugin.
		Assert.Contains("showOffers", TapjoyAndroid.Calls);
		TapButton(Language.BACKBTN);
		EngineLoop.RunFrame();
		Assert.Contains(Language.SKILLSBTN, Drawn());
		// Back on the map, only the paid pack 2 is listed. The refused pack 1 stays hidden.
		Assert.DoesNotContain(Drawn(), text => text.StartsWith(Language.LVLPACK1));
		Assert.Contains(Language.LVLPACK2 + " 1", Drawn());
	}

	[Fact]
	public void TheLanguageFollowsTheUICulture()
	{
		// CurrentUICulture is changed for the running thread, so it is saved here and put back in
		// the finally block.
		CultureInfo culture = CultureInfo.CurrentUICulture;
		try
		{
			CultureInfo.CurrentUICulture = new CultureInfo("ko-KR");
			// LANGUAGE_TYPE follows the culture each time it is read: Korean and Chinese have
			// their own type, and German falls to English.
			Assert.Equal(Settings.LanguageType.Korean, Settings.LANGUAGE_TYPE);
			CultureInfo.CurrentUICulture = new CultureInfo("zh-CN");
			Assert.Equal(Settings.LanguageType.Chinese, Settings.LANGUAGE_TYPE);
			CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
			Assert.Equal(Settings.LanguageType.English, Settings.LANGUAGE_TYPE);
			CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
			// For Japanese the test expects the English text after UpdateLanguage.
			Language.UpdateLanguage();
			Assert.Equal("The king gave you a rare Power Orb!", Language.TUT1_10);
		}
		finally
		{
			CultureInfo.CurrentUICulture = culture;
		}
	}
}
