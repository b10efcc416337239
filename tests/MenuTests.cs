/*
 * Drives the menu scene through the Play harness: opening state, ad placements, main-menu buttons,
 * rewarded videos, mode unlocks, map browsing and buying, colour and level choice, the loading
 * hand-off to an arena and the first-run tutorial. Each test sets PlayerPrefs and statics such as
 * SliderController.dogSelection or PlayerSelection_Script.BIKEIndex before loading Menu, because
 * the scene reads them on load. It then clicks through panels and checks which are shown, the
 * stored prefs and the count of logged ad and platform calls. Advertisement.result picks the ad
 * outcome, and none, Failed or Skipped exercise the paths that pay no reward.
 */
using System.Linq;
using TalroDor.VSRATE;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MenuOpensWithCoinsAndAds ()
	{
		// Each menu load resets Match to 1, FinalMatch to 0 and GetColor to 1 and bumps counter,
		// here from 1 to 2; the coin text carries a trailing space.
		MainMenu_Script.counter = 1;
		PlayerPrefs.SetInt ("TotalCoins", 250);
		Do ("load Menu");
		Assert.Equal (new[] { 1, 0, 1, 2 }, new[] { Int ("Match"), Int ("FinalMatch"), Int ("GetColor"), MainMenu_Script.counter });
		Assert.True (Shown ("Menu") && !Shown ("DogSelection") && Shown ("VideoButton"));
		Assert.Equal ("250 ", Text ("TotalCoins"));
		Assert.Equal (1, Logged ("AdMob: interstitial requested"));
		// The menu interstitial fires one second after load, not at 0.9. On that tick the coin
		// text refreshes from prefs, and with result none the video button hides.
		Do ("wait 0.9");
		Assert.Equal (0, Logged ("Chartboost: interstitial shown"));
		PlayerPrefs.SetInt ("TotalCoins", 300);
		Advertisement.result = "none";
		Do ("wait 0.1");
		Assert.Equal (1, Logged ("Chartboost: interstitial shown"));
		Assert.Equal ("300 ", Text ("TotalCoins"));
		Assert.False (Shown ("VideoButton"));

		// With dogSelection set the menu opens straight on the map chooser and counter reaches 3,
		// while the interstitial count stays at one.
		SliderController.dogSelection = true;
		Do ("load Menu", "wait 1");
		Assert.True (!Shown ("Menu") && Shown ("DogSelection"));
		Assert.Equal (3, MainMenu_Script.counter);
		Assert.Equal (1, Logged ("Chartboost: interstitial shown"));
	}

	[Fact]
	public void MenuButtons ()
	{
		MainMenu_Script.counter = 1;
		// Before the tutorial is watched, Play goes to Loading without an interstitial.
		Do ("load Menu", "click Menu BtnController Play");
		Assert.True (Shown ("Loading"));
		Assert.Equal (0, Logged ("AdMob: interstitial shown"));

		// Once the tutorial is watched, Play opens mode selection, shows one interstitial and
		// requests the next.
		PlayerPrefs.SetString ("tutorial", "watched");
		Do ("load Menu");
		Forget ();
		Do ("click Menu BtnController Play");
		Assert.True (Shown ("ModeSelection") && !Shown ("Menu") && !Shown ("Loading"));
		Assert.Equal (1, Logged ("AdMob: interstitial shown"));
		Assert.Equal (1, Logged ("AdMob: interstitial requested"));
		Do ("click Menu BtnController Back");
		Assert.True (Shown ("Menu") && !Shown ("ModeSelection"));

		// Rate, More, privacy and Exit each log exactly one platform call.
		Do ("click Menu BtnController Rate", "click Menu BtnController More", "click Menu BtnController privacy", "click Menu BtnController Exit");
		Assert.Equal (1, Logged ("Rate us window shown"));
		Assert.Equal (1, Logged ("Application.OpenURL: https://play.google.com/store/apps/developer?id=ExampleStudio"));
		Assert.Equal (1, Logged ("Application.OpenURL: https://sites.google.com/view/examplestudio-privacy/home"));
		Assert.Equal (1, Logged ("Application.Quit"));
		// The D key deletes every stored pref.
		Do ("key D");
		Assert.Empty (Engine.Prefs);
	}

	[Fact]
	public void CoinsForVideoByAdResult ()
	{
		// A successful video adds the given 100 coins. Failed, skipped and unavailable results add
		// none, and failed or unavailable videos show VideoNotAvailable, which hides after two
		// seconds.
		Do ("load Menu", "click Menu WatchVideo 100");
		Assert.Equal (100, Int ("TotalCoins"));
		Assert.True (Shown ("Congratulation"));

		Advertisement.result = "Failed";
		Do ("click Menu CloseDialogue", "click Menu WatchVideo 100");
		Assert.Equal (100, Int ("TotalCoins"));
		Assert.True (!Shown ("Congratulation") && Shown ("VideoNotAvailable"));
		Do ("wait 2");

		Advertisement.result = "Skipped";
		Do ("click Menu CloseDialogue", "click Menu WatchVideo 100");
		Assert.Equal (100, Int ("TotalCoins"));
		Assert.False (Shown ("Congratulation"));

		Advertisement.result = "none";
		Do ("click Menu WatchVideo 100");
		Assert.True (Shown ("VideoNotAvailable"));
		Do ("wait 2");
		Assert.False (Shown ("VideoNotAvailable"));
		Assert.Equal (100, Int ("TotalCoins"));
		Assert.True (Obj ("shopWatchVideo").transform.localScale == new Vector3 (0.7470846f, 0.7288626f, 0f));
	}

	[Fact]
	public void ModeSelectionWaitsForUnlocks ()
	{
		PlayerPrefs.SetString ("tutorial", "watched");
		// Locked team-up and survival buttons do nothing and leave game_ModeSelected null. Once
		// TeamUp_UnLocked is 1 the click records the mode and opens map selection, and arcade
		// needs no unlock.
		Do ("load Menu", "click Menu BtnController Play", "click ModeSelection BtnController TeamUpMode", "click ModeSelection BtnController SurvivalMode");
		Assert.True (Shown ("ModeSelection") && !Shown ("DogSelection"));
		Assert.Null (WeaponCaches.game_ModeSelected);

		PlayerPrefs.SetInt ("TeamUp_UnLocked", 1);
		Do ("click ModeSelection BtnController TeamUpMode");
		Assert.Equal ("TeamUpMode", WeaponCaches.game_ModeSelected);
		Assert.True (Shown ("DogSelection") && !Shown ("ModeSelection"));

		Do ("click DogSelection BtnController Back", "click Menu BtnController Play", "click ModeSelection BtnController ArcadeMode");
		Assert.Equal ("ArcadeMode", WeaponCaches.game_ModeSelected);
		Assert.True (Shown ("DogSelection"));
	}

	[Fact]
	public void MapBrowsingWrapsAndShowsBuyOrPlay ()
	{
		PlayerPrefs.SetString ("tutorial", "watched");
		// Index 0 is free, index 2 is owned through isBIKE2Purchased and index 1 shows Buy; Next
		// wraps from 2 to 0 and Previous from 0 to 2.
		PlayerPrefs.SetInt ("isBIKE2Purchased", 1);
		SliderController.dogSelection = true;
		Do ("load Menu", "wait 0.1");
		Assert.True (Shown ("Map1") && Shown ("Play") && !Shown ("Buy"));
		Do ("click DogSelection BtnController Next");
		Assert.True (Shown ("Map2") && !Shown ("Map1") && Shown ("Buy") && !Shown ("Play"));
		Assert.Equal ("De_Dust", Text ("Heading"));
		Do ("click DogSelection BtnController Next");
		Assert.True (Shown ("Map3") && Shown ("Play") && !Shown ("Buy"));
		Do ("click DogSelection BtnController Next");
		Assert.Equal (0, PlayerSelection_Script.BIKEIndex);
		Do ("click DogSelection BtnController Previous");
		Assert.Equal (2, PlayerSelection_Script.BIKEIndex);

		// Escape and Back both return from map selection to the main menu.
		Do ("key Escape");
		Assert.True (Shown ("Menu") && !Shown ("DogSelection"));
		Do ("click Menu BtnController Play", "click ModeSelection BtnController ArcadeMode", "click DogSelection BtnController Back");
		Assert.True (Shown ("Menu") && !Shown ("DogSelection"));

		Do ("click Menu BtnController Play", "click ModeSelection BtnController ArcadeMode");
		Forget ();
		// Play on a map opens colour selection with one interstitial shown and another requested,
		// and PlayLevel opens level selection.
		Do ("click DogSelection BtnController Play");
		Assert.True (Shown ("ColorSelection") && !Shown ("DogSelection"));
		Assert.Equal (1, Logged ("AdMob: interstitial shown"));
		Assert.Equal (1, Logged ("AdMob: interstitial requested"));
		Do ("click DogSelection BtnController PlayLevel");
		Assert.True (Shown ("LevelSelection"));
	}

	[Fact]
	public void BuyingAMap ()
	{
		// Map index 1 costs 3000: No keeps the coins, and Yes leaves 1000 and sets
		// isBIKE1Purchased.
		PlayerPrefs.SetInt ("TotalCoins", 4000);
		SliderController.dogSelection = true;
		Do ("load Menu", "click DogSelection BtnController Next", "click DogSelection BtnController Buy");
		Assert.True (Shown ("BuyPopUp"));
		Do ("click BuyPopUp BtnController No");
		Assert.True (!Shown ("BuyPopUp") && Shown ("Buy"));
		Assert.Equal (new[] { 4000, 0 }, new[] { Int ("TotalCoins"), Int ("isBIKE1Purchased") });

		Do ("click DogSelection BtnController Buy", "click BuyPopUp BtnController Yes");
		Assert.Equal (new[] { 1000, 1 }, new[] { Int ("TotalCoins"), Int ("isBIKE1Purchased") });
		Assert.True (!Shown ("BuyPopUp") && Shown ("Play") && !Shown ("Buy"));

		// With only 1000 coins, buying the next map shows BuyFailed instead of the prompt, and
		// buyBack closes it without spending.
		Do ("click DogSelection BtnController Next", "click DogSelection BtnController Buy");
		Assert.True (Shown ("BuyFailed") && !Shown ("BuyPopUp"));
		Do ("click DogSelection BtnController buyBack");
		Assert.False (Shown ("BuyFailed"));
		Assert.Equal (1000, Int ("TotalCoins"));
	}

	[Fact]
	public void MapForVideo ()
	{
		SliderController.dogSelection = true;
		// A watched video unlocks the browsed map. With no video the flag stays 0 and
		// VideoNotAvailable shows for two seconds.
		Do ("load Menu", "click DogSelection BtnController Next", "click Canvas VideoDialogue");
		Assert.True (Shown ("WatchVideo"));
		Do ("click Canvas WatchVideo 0");
		Assert.Equal (1, Int ("isBIKE1Purchased"));
		Assert.True (Shown ("Congratulation") && !Shown ("WatchVideo") && Shown ("Play"));

		Advertisement.result = "none";
		Do ("click DogSelection BtnController Next", "click Canvas VideoDialogue", "click Canvas WatchVideo 0");
		Assert.Equal (0, Int ("isBIKE2Purchased"));
		Assert.True (!Shown ("WatchVideo") && !Shown ("Congratulation") && Shown ("VideoNotAvailable"));
		Do ("wait 2");
		Assert.False (Shown ("VideoNotAvailable"));
	}

	[Fact]
	public void ColourButtonMarksOneColour ()
	{
		SliderController.dogSelection = true;
		// Picking colour 2 stores it in GetColor and enables only Mark2.
		Do ("load Menu", "click DogSelection BtnController Play", "click ColorSelection BtnController 2");
		Assert.Equal (2, Int ("GetColor"));
		Assert.Equal (new[] { false, true, false, false }, new[] { 1, 2, 3, 4 }.Select (i => Get<Image> ("Mark" + i).enabled));
		Do ("click ColorSelection BtnBack");
		Assert.True (Shown ("DogSelection"));
	}

	[Fact]
	public void LevelSelectionOpensUnlockedLevels ()
	{
		PlayerSelection_Script.BIKEIndex = 1;
		// Only the value 1 unlocks a level key: city_Level1 at 2 stays locked, city_Level3 at 1
		// opens, and unset city_Level2 shows neither panel.
		PlayerPrefs.SetInt ("city_Level1", 2);
		PlayerPrefs.SetInt ("city_Level3", 1);
		SliderController.dogSelection = true;
		Do ("load Menu", "click DogSelection BtnController PlayLevel");
		Assert.True (Shown ("city") && !Shown ("aztec") && !Shown ("dust"));
		Assert.True (!Shown ("city_Level1") && Shown ("city_Locked1"));
		Assert.True (!Shown ("city_Level2") && Shown ("city_Level3") && !Shown ("city_Locked3"));

		// Button numbers are one-based while SelectLevel is zero-based, so LevelSelection3 stores
		// 2.
		Do ("click LevelSelection BtnController LevelSelection3");
		Assert.Equal (2, Int ("SelectLevel"));
		Assert.True (!Shown ("LevelSelection") && Shown ("Loading"));

		Do ("load Menu", "click DogSelection BtnController PlayLevel", "click LevelSelection BtnController Back");
		Assert.True (Shown ("DogSelection") && !Shown ("LevelSelection"));
		Do ("click LevelSelection Back", "wait 0.1");
		Assert.Equal (3, MainMenu_Script.counter);
	}

	[Fact]
	public void LoadingOpensTheBrowsedArena ()
	{
		PlayerPrefs.SetString ("tutorial", "watched");
		PlayerSelection_Script.BIKEIndex = 2;
		SliderController.dogSelection = true;
		// Loading stays on the menu for about a second, then opens the arena of the browsed map,
		// with index 2 giving PaintballArea03. It also resets the time scale to 1 and plays one
		// video.
		Do ("load Menu", "click DogSelection BtnController PlayLevel", "click LevelSelection BtnController LevelSelection1", "wait 0.9");
		Assert.Equal ("Menu", Scene);
		Time.timeScale = 0.5f;
		Do ("wait 0.5");
		Assert.Equal ("PaintballArea03", Scene);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (1, Logged ("Unity Ads: video shown"));
	}

	[Fact]
	public void TutorialIsWatchedOnce ()
	{
		// A fresh player's first Play loads the tutorial, which marks itself watched and sets the
		// clock to 480. Leaving it through the pause menu returns to mode selection.
		Do ("load Menu", "click Menu BtnController Play", "wait 1");
		Assert.Equal ("tutorial", Scene);
		Do ("wait 2");
		Assert.Equal ("watched", PlayerPrefs.GetString ("tutorial"));
		Assert.Equal (480f, GameController.timeCount);
		Do ("click GUI BtnController Pause", "click GUI BtnController Menu", "click Menu BtnController Play");
		Assert.Equal ("Menu", Scene);
		Assert.True (Shown ("ModeSelection"));
	}
}
