/*
 * Drives gameplay scenes through the Play harness and checks the rules a match must keep: enemy
 * counts per mode and level, the countdown clock, HUD text, pause and end-of-match buttons, coin
 * rewards and unlocks, tournament progression, ad-driven rewards and level staging. Each test
 * starts a scene with Arena and steps it with scripted Do commands such as kill, wait and click.
 * It then reads PlayerPrefs, static game flags and scene objects. Prefs and statics are set before
 * Arena when the scene must read them at start, and after it when a running scene should react to
 * them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class ArenaTests : Play
{
	/// <summary>
	/// Counts scene objects whose name matches exactly, so spawned copies must be looked up with
	/// Unity's "(Clone)" suffix, as in Count("Bomb(Clone)").
	/// </summary>
	static int Count (string name) => Engine.Objects.Count (g => g.name == name);

	[Fact]
	public void EnemiesByMode ()
	{
		// Arcade enemies grow by one per level index: level 3 gives 11 here, level 0 gives 8
		// elsewhere, and levels 4 and 5 give 12 and 13, so the count is 8 plus the level.
		Arena ("ArcadeMode", 3);
		Assert.Equal (11, Enemies);
		// Each enemy gets its own Flash marker, so eleven distinct x values mean no two spawns
		// share a spot.
		Assert.Equal (11, GameObject.FindGameObjectsWithTag ("Flash").Select (e => e.transform.position.x).Distinct ().Count ());

		Arena ("TeamUpMode");
		Assert.Equal (8, Enemies);
		// Team-up fields eight enemies plus three allied bots spawned from TeamBot1.
		Assert.Equal (3, Count ("TeamBot1(Clone)"));

		Arena ("SurvivalMode");
		// Survival keeps its count at four after kills, and each check allows two seconds for
		// replacements to appear.
		Do ("kill 4", "wait 2");
		Assert.Equal (4, Enemies);
		Do ("kill 1", "wait 2");
		Assert.Equal (4, Enemies);
		Do ("wait 2");
		Assert.Equal (4, Enemies);

		// Tournament size follows Match rather than the level argument: matches 1 to 3 give 8, 10
		// and 12, and match 4 with FinalMatch 1 gives 15.
		foreach (var (match, final, count) in new[] { (1, 0, 8), (2, 0, 10), (3, 0, 12), (4, 1, 15) })
		{
			PlayerPrefs.SetInt ("Match", match);
			PlayerPrefs.SetInt ("FinalMatch", final);
			Arena ("TournamentMode", 5);
			Assert.Equal (count, Enemies);
		}
	}

	[Fact]
	public void MissionClockEndsInGameOverOrCompletion ()
	{
		Arena ("ArcadeMode");
		Do ("wait 1");
		// The clock counts down from 480, so one second later it sits near 479, and the same range
		// after pausing shows that pause stops it.
		Assert.InRange (GameController.timeCount, 478.9f, 479.1f);
		Do ("click GUI BtnController Pause", "wait 1", "click GUI BtnController Resume");
		Assert.InRange (GameController.timeCount, 478.9f, 479.1f);

		// With half a second left, one second later the player is dead, but the game-over flag
		// only rises within the next two seconds.
		GameController.timeCount = 0.5f;
		Forget ();
		Do ("wait 1");
		Assert.Equal (0f, Get<FPSPlayer> ("FPS Player").hitPoints);
		Assert.False (GuiController.gameOver);
		Do ("wait 2");
		Assert.True (GuiController.gameOver);
		Do ("wait 3");
		// A lost mission shows one interstitial a few seconds after game over.
		Assert.Equal (1, Logged ("AdMob: interstitial shown"));

		Arena ("ArcadeMode");
		// Seven kills leave one of the eight enemies alive, and the complete flag rises between
		// 1.9 and 2.1 seconds after the last kill.
		Do ("kill 7", "wait 3");
		Assert.False (GuiController.missionComplete);
		Forget ();
		Do ("kill 1", "wait 1.9");
		Assert.False (GuiController.missionComplete);
		Do ("wait 0.2");
		Assert.True (GuiController.missionComplete);
		Do ("wait 3");
		// A win with a video available plays one Unity Ads video and shows no interstitial.
		Assert.Equal (1, Logged ("Unity Ads: video shown"));
		Assert.Equal (0, Logged ("AdMob: interstitial shown"));

		// With the ad result set to none, a win falls back to the interstitial.
		Advertisement.result = "none";
		Arena ("ArcadeMode");
		Do ("kill 8", "wait 3");
		Assert.Equal (1, Logged ("AdMob: interstitial shown"));
	}

	[Fact]
	public void HudShowsTimeEnemiesAndCoins ()
	{
		PlayerPrefs.SetInt ("TotalCoins", 70);
		Arena ("ArcadeMode");
		// 125.5 seconds truncates to 125 and is shown as 02:05, "8/3" reads eight enemies with
		// three killed, and the coin text mirrors the TotalCoins pref.
		GameController.timeCount = 125.5f;
		Do ("kill 3", "wait 0.1");
		Assert.Equal (new[] { "02:05", "8/3", "70" }, new[] { Text ("Time"), Text ("Enemies"), Text ("Coins") });
		Assert.Equal (Color.white, Get<Text> ("Time").color);
		// Below ten seconds the time turns red, so 9.5 shows 00:09.
		GameController.timeCount = 9.5f;
		Do ("wait 0.1");
		Assert.Equal ("00:09", Text ("Time"));
		Assert.Equal (Color.red, Get<Text> ("Time").color);

		// The remaining five kills complete the mission while the clock keeps falling to about
		// five seconds, and five divided by ten truncates to a time bonus of 0.
		Do ("kill 5", "wait 4");
		Assert.True (!Shown ("GamePlayPanel") && Shown ("MissionCompletePanel"));
		Assert.Equal (new[] { "20", "0" }, new[] { Text ("MissionBonus"), Text ("TimeBonus") });

		Arena ("ArcadeMode");
		// Running out of time in arcade shows the game-over panel and hides the play and pause
		// panels.
		GameController.timeCount = 0f;
		Do ("wait 3");
		Assert.True (Shown ("GameOverPanel") && !Shown ("GamePlayPanel") && !Shown ("PausePanel"));

		// In the tournament the same timeout shows Knockout instead of game over.
		Arena ("TournamentMode");
		GameController.timeCount = 0f;
		Do ("wait 3");
		Assert.True (Shown ("Knockout") && !Shown ("GameOverPanel"));
	}

	[Fact]
	public void PausePanel ()
	{
		Arena ("ArcadeMode");
		// Pausing sets the time scale to 0 and shows an interstitial, and resuming restores a time
		// scale of 1.
		Do ("click GUI BtnController Pause");
		Assert.True (Shown ("PausePanel") && !Shown ("GamePlayPanel"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (1, Logged ("Heyzap: interstitial shown"));
		Do ("click GUI BtnController Resume");
		Assert.True (!Shown ("PausePanel") && Shown ("GamePlayPanel"));
		Assert.Equal (1f, Time.timeScale);

		// Restart from pause reloads the arena with all eight enemies back and time running.
		Do ("kill 2", "click GUI BtnController Pause", "click GUI BtnController Restart");
		Assert.Equal (8, Enemies);
		Assert.Equal (1f, Time.timeScale);
		Do ("click GUI BtnController Pause", "click GUI BtnController Menu");
		Assert.Equal ("Menu", Scene);

		// A tournament restart returns to the first arena and resets Match to 1, whichever match
		// was in progress.
		PlayerPrefs.SetInt ("Match", 2);
		Arena ("TournamentMode", 0, "PaintballArea02");
		Do ("click GUI BtnController Pause", "click GUI BtnController Restart");
		Assert.Equal ("PaintballArea01", Scene);
		Assert.Equal (1, Int ("Match"));
		// Leaving a tournament asks for confirmation: no closes the prompt and unpauses, and yes
		// loads the menu.
		Do ("click GUI BtnController Pause", "click GUI BtnController Menu");
		Assert.True (Shown ("QuitTournament"));
		Do ("click GUI BtnController no");
		Assert.True (!Shown ("QuitTournament") && !Shown ("PausePanel") && !GuiController.pause);
		Do ("click GUI BtnController Pause", "click GUI BtnController Menu", "click GUI BtnController yes");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void EndPanelButtons ()
	{
		// From the game-over panel Restart reloads the current arena. Menu and DogSelection both
		// load the menu, and DogSelection also sets SliderController.dogSelection so the menu
		// opens on the map chooser.
		foreach (var (button, scene, maps) in new[] { ("Restart", "PaintballArea02", false), ("Menu", "Menu", false), ("DogSelection", "Menu", true) })
		{
			Arena ("ArcadeMode", 0, "PaintballArea02");
			GameController.timeCount = 0f;
			Do ("wait 3", "click GUI BtnController " + button, "wait 0.1");
			Assert.Equal (scene, Scene);
			Assert.Equal (maps, SliderController.dogSelection);
			Assert.False (Shown ("GameOverPanel"));
		}

		// After a tournament loss both Restart and Menu reset Match to 1, and Restart also returns
		// to the first arena.
		PlayerPrefs.SetInt ("Match", 3);
		Arena ("TournamentMode", 0, "PaintballArea03");
		GameController.timeCount = 0f;
		Do ("wait 3", "click GUI BtnController Restart");
		Assert.Equal (new object[] { "PaintballArea01", 1 }, new object[] { Scene, Int ("Match") });
		GameController.timeCount = 0f;
		PlayerPrefs.SetInt ("Match", 3);
		Do ("wait 3", "click GUI BtnController Menu");
		Assert.Equal (new object[] { "Menu", 1 }, new object[] { Scene, Int ("Match") });

		// Level 4 has twelve enemies, and Next raises SelectLevel to 5 and reloads the same arena
		// with thirteen.
		Arena ("ArcadeMode", 4, "PaintballArea03");
		Do ("kill 12", "wait 4", "click GUI BtnController Next");
		Assert.Equal (new object[] { "PaintballArea03", 5, 13 }, new object[] { Scene, Int ("SelectLevel"), Enemies });
		Do ("kill 13", "wait 4", "click GUI BtnController Menu");
		Assert.Equal ("Menu", Scene);
		Arena ("ArcadeMode");
		// DogSelection on the complete panel opens the menu on the map chooser rather than the
		// main menu.
		Do ("kill 8", "wait 4", "click GUI BtnController DogSelection", "wait 0.1");
		Assert.True (Shown ("DogSelection") && !Shown ("Menu"));
	}

	[Fact]
	public void MissionRewardAndUnlocks ()
	{
		PlayerPrefs.SetInt ("TotalCoins", 5);
		Arena ("ArcadeMode");
		Do ("kill 8", "wait 4");
		// The reward is 20 plus the remaining seconds over ten, truncated. The cast applies before
		// the division, so 95.7 gives 95 / 10 = 9.
		Assert.Equal (5 + 20 + (int)GameController.timeCount / 10, Int ("TotalCoins"));
		// A first win moves SelectLevel from 0 to 1 and unlocks aztec_Level2 and team-up, but not
		// survival.
		Assert.Equal (new[] { 1, 1, 1, 0 }, new[] { Int ("SelectLevel"), Int ("aztec_Level2"), Int ("TeamUp_UnLocked"), Int ("Survival_UnLocked") });

		var panel = Obj ("MissionCompletePanel");
		// Re-enabling the complete panel reruns the reward. The map index picks the key prefix (0
		// aztec, 1 city, 2 dust), and the unlocked key number is the new SelectLevel plus one:
		// city level 2 becomes 3, opens city_Level4 and pays 30 + 9; dust level 6 pays 70 and
		// aztec level 15 pays 150.
		foreach (var (map, level, pay, key) in new[] { (1, 2, 30 + 9, "city_Level4"), (2, 6, 70, "dust_Level8"), (0, 15, 150, "aztec_Level17") })
		{
			PlayerSelection_Script.BIKEIndex = map;
			PlayerPrefs.SetInt ("SelectLevel", level);
			PlayerPrefs.SetInt ("TotalCoins", 0);
			GameController.timeCount = 95.7f;
			panel.SetActive (false);
			panel.SetActive (true);
			Assert.Equal (new[] { pay, level + 1, 1 }, new[] { Int ("TotalCoins"), Int ("SelectLevel"), Int (key) });
		}
		// Survival is unlocked by the end of these rewards.
		Assert.Equal (1, Int ("Survival_UnLocked"));

		// At SelectLevel 16 the reward pays nothing and the level no longer advances, so 16 is the
		// cap.
		PlayerPrefs.SetInt ("TotalCoins", 0);
		panel.SetActive (false);
		panel.SetActive (true);
		Assert.Equal (new[] { 0, 16 }, new[] { Int ("TotalCoins"), Int ("SelectLevel") });
	}

	[Fact]
	public void TournamentMatchesToTheFinal ()
	{
		// Each tournament win shows MatchComplete between 2.9 and 3.2 seconds after the last kill,
		// and its NextMatch button loads the next arena with 10, 12 and then 15 enemies.
		PlayerPrefs.SetInt ("Match", 1);
		Arena ("TournamentMode");
		foreach (var (button, scene, count) in new[] { ("NextMatch1", "PaintballArea02", 10), ("NextMatch2", "PaintballArea03", 12), ("NextMatch3", "PaintballArea02", 15) })
		{
			Do ("kill 15", "wait 2.9");
			Assert.False (Shown ("MatchComplete"));
			Do ("wait 0.3", "click GUI BtnController " + button, "wait 1");
			Assert.Equal (new object[] { scene, count }, new object[] { Scene, Enemies });
		}
		// After three matches Match is 4 and FinalMatch is set, so the next win is the final.
		Assert.Equal (new[] { 4, 1 }, new[] { Int ("Match"), Int ("FinalMatch") });
		Do ("kill 15", "wait 4");
		// Winning the final shows only FinalMatchComplete, and its Restart returns to the first
		// arena with Match 1 and FinalMatch 0.
		Assert.True (Shown ("FinalMatchComplete") && !Shown ("MatchComplete") && !Shown ("MissionCompletePanel"));
		Do ("click GUI BtnController Restart");
		Assert.Equal (new object[] { "PaintballArea01", 1, 0 }, new object[] { Scene, Int ("Match"), Int ("FinalMatch") });

		// Menu from either tournament panel clears FinalMatch and resets Match.
		foreach (var panel in new[] { "FinalMatchComplete", "MatchComplete" })
		{
			PlayerPrefs.SetInt ("FinalMatch", 1);
			Arena ("TournamentMode");
			Obj (panel).SetActive (true);
			Do ("click GUI BtnController Menu");
			Assert.Equal (new object[] { "Menu", 1, 0 }, new object[] { Scene, Int ("Match"), Int ("FinalMatch") });
		}

		Arena ("TournamentMode");
		// An unwatched tutorial sends the first NextMatch to the tutorial scene instead of the
		// next arena.
		PlayerPrefs.SetString ("tutorial", "");
		Do ("kill 15", "wait 3.2", "click GUI BtnController NextMatch1", "wait 1");
		Assert.Equal ("tutorial", Scene);
	}

	[Fact]
	public void AmmoForVideoByAdResult ()
	{
		Arena ("ArcadeMode");
		var dialog = Obj ("WatchVideoDialog");
		var ak47 = Get<WeaponBehavior> ("ak47");
		// With the default ad result, a watched video selects ak47, sets its ammo to 30, shows
		// Congratulation and closes the dialog.
		dialog.SetActive (true);
		Do ("click GUI BtnController WatchVideo");
		Assert.Equal ("ak47", GuiController.gunName);
		Assert.Equal (30, ak47.ammo);
		Assert.True (Shown ("Congratulation") && !dialog.activeSelf);

		// A failed video leaves the ammo unchanged and shows no reward.
		Advertisement.result = "Failed";
		dialog.SetActive (true);
		Do ("click GUI CloseDialogue", "click GUI BtnController WatchVideo", "wait 2");
		Assert.Equal (30, ak47.ammo);
		Assert.True (!Shown ("Congratulation") && !dialog.activeSelf);

		// With no video available the dialog stays open, then closes between 1.9 and 2 seconds
		// without a reward.
		Advertisement.result = "none";
		dialog.SetActive (true);
		Do ("click GUI BtnController WatchVideo", "wait 1.9");
		Assert.True (!Shown ("Congratulation") && dialog.activeSelf);
		Do ("wait 0.1");
		Assert.False (dialog.activeSelf);
		Assert.Equal (30, ak47.ammo);
	}

	[Fact]
	public void BoughtGuns ()
	{
		PlayerPrefs.SetInt ("isGun1Purchased", 1);
		PlayerPrefs.SetInt ("isGun3Purchased", 1);
		// Only the value 1 marks a gun as bought, so the 2 stored for gun 4 leaves mp5 unowned,
		// while guns 1 and 3 give M1911_2 and ak47.
		PlayerPrefs.SetInt ("isGun4Purchased", 2);
		Arena ("ArcadeMode");
		var guns = Obj ("SeletedGuns").GetComponent<SelectGun> ();
		Assert.Equal (new[] { true, false, true, false }, new[] { guns.M1911_2, guns.M1911_3, guns.ak47, guns.mp5 }.Select (g => g.haveWeapon));
	}

	[Fact]
	public void LevelOneStaging ()
	{
		// Level 0 starts with the hostage in its idle-run pose, the team2 teammate material,
		// FadeIn at half alpha and a crosshair that never catches raycasts.
		Arena ("ArcadeMode");
		Assert.True (Get<Animator> ("Hostage").GetBool ("IDleRun"));
		Assert.Equal ("team2", Get<Renderer> ("TeamMate").materials.Single ().name);
		Assert.Equal (new[] { 0.5f, 0f }, new[] { Get<Image> ("FadeIn").alpha, Get<Image> ("FadeOut").alpha });
		Assert.False (Get<GraphicIgnoreRaycast> ("Crosshair").IsRaycastLocationValid (new Vector2 (1f, 1f), null));
		// The start-camera message shows StartCam and scales info up, and one second later the
		// voice, censor and police walk are running.
		Obj ("GUI").SendMessage ("OnStartCamAnim");
		Assert.True (Shown ("StartCam") && Obj ("info").transform.localScale == new Vector3 (1f, 1f, 0f));
		Do ("wait 1");
		Assert.True (Get<AudioSource> ("MissionVoices").isPlaying && Shown ("censor"));
		Assert.True (Get<Animation> ("policeLevel01").IsPlaying ("Walk with carbine aimed"));
		// Shamed is up four seconds in and gone a second later.
		Do ("wait 3");
		Assert.False (Shown ("Alert"));
		Assert.True (Shown ("Shamed"));
		Do ("wait 1");
		Assert.False (Shown ("Shamed"));

		var dog = Get<GameOverDogMovemet> ("Dog");
		// After the last kill the dog is placed at the origin and followPoint is detached, and
		// three seconds later the dog walks within ten units of target1.
		Do ("kill 8", "wait 3");
		Assert.True (dog.transform.position == new Vector3 (0f, 0f, 0f) && Obj ("followPoint").transform.parent == null);
		Do ("wait 3");
		Assert.InRange ((dog.target1.position - dog.transform.position).magnitude, 0f, 10f);
		Assert.True (Get<Animation> ("Dog").IsPlaying ("walk"));
	}

	[Fact]
	public void StagingByLevel ()
	{
		// The hostage pose depends on the level: levels 1, 8 and 11 use BombFixing and level 10
		// uses IDleWalk.
		foreach (var (level, pose) in new[] { (1, "BombFixing"), (8, "BombFixing"), (10, "IDleWalk"), (11, "BombFixing") })
		{
			Arena ("ArcadeMode", level);
			Assert.True (Get<Animator> ("Hostage").GetBool (pose));
		}
		// Level 6 swaps fire07 for fire08 between 2.8 and 3.1 seconds and hides censor.
		Arena ("ArcadeMode", 6);
		Do ("wait 2.8");
		Assert.True (Shown ("fire07"));
		Do ("wait 0.3");
		Assert.True (!Shown ("fire07") && Shown ("fire08") && !Shown ("censor"));

		// The Bots pref picks the teammate material, team3 for a value of 3.
		PlayerPrefs.SetInt ("Bots", 3);
		Arena ("ArcadeMode");
		Assert.Equal ("team3", Get<Renderer> ("TeamMate").materials.Single ().name);
	}

	[Fact]
	public void BombSpawnsOncePerLevel ()
	{
		// On aztec level 0 a bomb appears at bombPos[0] within 0.1 seconds and sets
		// MineDefuse.bombCheck, and destroying it clears the flag without a respawn.
		Arena ("ArcadeMode", 0, "Only_de_aztec");
		Do ("wait 0.1");
		var bomb = Obj ("Bomb(Clone)");
		Assert.True (bomb.transform.position == Get<GuiController> ("GUI").bombPos[0].position && MineDefuse.bombCheck);
		Assert.True (Obj ("DetonateBack").transform.localScale == new Vector3 (0.3f, 0.3f, 0f));
		Object.Destroy (bomb);
		Do ("wait 0.1");
		Assert.False (MineDefuse.bombCheck);
		Assert.True (Obj ("DefuseBack").transform.localScale == new Vector3 (0f, 0f, 0f));
		Assert.Equal (0, Count ("Bomb(Clone)"));

		// On level 1 there is no bomb after three kills. After more kills exactly one appears at
		// bombPos[1], and later kills add no second bomb.
		Arena ("ArcadeMode", 1, "Only_de_aztec");
		Do ("kill 3", "wait 0.1");
		Assert.Equal (0, Count ("Bomb(Clone)"));
		Do ("kill 1", "wait 0.1", "kill 2", "wait 0.1");
		Assert.Equal (1, Count ("Bomb(Clone)"));
		Assert.True (Obj ("Bomb(Clone)").transform.position == Get<GuiController> ("GUI").bombPos[1].position);
	}
}
