// The game's scenes, built in code in place of the editor's scene files: each holds the real
// classes of src/ with the object names, tags and references that they find or use. Art is left
// out; a mesh or a point is a blank object.
using System.Linq;
using TalroDor.VSRATE;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Engine.Load runs a builder with building set, so SetActive only flips flags and no Awake or
/// OnEnable runs until every reference is wired; then each object is woken in creation order.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The build index lets Application.LoadLevel(int) find a scene's name; four arena names share
	/// one builder.
	/// </summary>
	public static void Register ()
	{
		Engine.Register ("Menu", 0, Menu);
		// The tutorial gets the HUD without the mission texts, plus its Tutorial script.
		Engine.Register ("tutorial", 1, () => { Level (false); Add<Tutorial> ("Tutorial"); });
		Engine.Register ("PaintballArea01", 2, Arena);
		Engine.Register ("PaintballArea02", 3, Arena);
		Engine.Register ("PaintballArea03", 4, Arena);
		Engine.Register ("Only_de_aztec", 5, Arena);
	}

	/// <summary>
	/// parent null leaves a root object; the tag is set before the object is placed.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		var go = new GameObject (name) { tag = tag };
		go.transform.parent = parent?.transform;
		go.SetActive (active);
		return go;
	}

	/// <summary>
	/// Returns the component, so callers take .gameObject when they need the object.
	/// </summary>
	static T Add<T> (string name, GameObject parent = null, bool active = true) where T : Component, new () =>
		Obj (name, parent, active).AddComponent<T> ();

	/// <summary>
	/// Root points named name0, name1 and so on, 3 units apart on x: SpawnPoint2 stands at (6, 0,
	/// 0).
	/// </summary>
	static GameObject[] Points (string name, int count) =>
		Enumerable.Range (0, count).Select (i => { var p = Obj (name + i); p.transform.position = new Vector3 (3f * i, 0f, 0f); return p; }).ToArray ();

	// A level grid: 16 locked buttons shown, 16 unlocked ones hidden.
	static GameObject Grid (GameObject panel, string name, out GameObject[] unlocked, out GameObject[] locked)
	{
		// The grid starts hidden, so even its shown locked buttons are not activeInHierarchy until
		// the grid is shown; names run aztec_Level1 to aztec_Level16 and aztec_Locked1 to
		// aztec_Locked16.
		var grid = Obj (name, panel, false);
		unlocked = Enumerable.Range (1, 16).Select (i => Obj (name + "_Level" + i, grid, false)).ToArray ();
		locked = Enumerable.Range (1, 16).Select (i => Obj (name + "_Locked" + i, grid)).ToArray ();
		return grid;
	}

	static void Menu ()
	{
		// Every scene holds an "Admob" object with this script.
		Add<GoogleMobileAdsDemoScript> ("Admob");
		// Made before the SliderController, whose Start may hide it, so that its own Start runs.
		var menu = Add<MainMenu_Script> ("Menu");
		var modes = Add<WeaponCaches> ("ModeSelection", active: false);
		var maps = Add<PlayerSelection_Script> ("DogSelection", active: false);
		var buy = Add<buyPopUP> ("BuyPopUp", active: false);
		var failed = Obj ("BuyFailed", active: false);
		var colours = Add<ColorSelection_Script> ("ColorSelection", active: false);
		var levels = Add<LevelSelection_Script> ("LevelSelection", active: false);
		var loading = Add<Loading> ("Loading", active: false).gameObject;
		var cong = Obj ("Congratulation", active: false);
		var notice = Obj ("VideoNotAvailable", active: false);
		// A scale other than one, so the show command lists it.
		Obj ("shopWatchVideo").transform.localScale = new Vector3 (0.7470846f, 0.7288626f, 0f);
		var slider = Add<SliderController> ("Canvas");

		menu.Menu = menu.gameObject;
		// One chained assignment gives all six fields the DogSelection panel.
		menu.BIKESelection = modes.BIKESelection = maps.dogSelection = buy.dogSelection = colours.gos_Menu = levels.menuObj = maps.gameObject;
		// Both fields hold the same mode panel.
		menu.ModeSelection = menu.WeaponCaches = modes.gameObject;
		menu.loading = levels.loading = loading;
		menu.gos_Cong = slider.gos_Cong = cong;
		menu.gos_VideoNotAvaiable = slider.gos_VideoNotAvaiable = notice;

		// menuObj here is the main menu, while LevelSelection's menuObj above is the DogSelection
		// panel.
		maps.menuObj = slider.gos_Menu = menu.gameObject;
		maps.playButton = Obj ("Play", maps.gameObject);
		// Play starts shown and Buy hidden, both children of the DogSelection panel.
		maps.buyButton = Obj ("Buy", maps.gameObject, false);
		maps.buyPopUpSuccess = buy.gameObject;
		maps.buyPopUpFailed = slider.gos_buyFailPanel = failed;
		maps.colorSelection = colours.gameObject;
		maps.levelSelection = levels.gameObject;
		maps.MyCamera = Add<Camera> ("MyCamera").gameObject;
		// Map1 to Map3 are hidden root objects.
		maps.BIKEMeshObjs = Enumerable.Range (1, 3).Select (i => Obj ("Map" + i, active: false)).ToArray ();
		maps.headingText = Add<Text> ("Heading", maps.gameObject);
		maps.BIKEPriceDisplayText = Add<Text> ("Price", maps.gameObject);
		buy.dogPriceText = Add<Text> ("BuyPrice", buy.gameObject);

		// Four marks, Mark1 to Mark4, each an Image object under ColorSelection.
		colours.gos_color_Selected = Enumerable.Range (1, 4).Select (i => Add<Image> ("Mark" + i, colours.gameObject).gameObject).ToArray ();

		levels.levelObj = levels.gameObject;
		// The out parameters fill the script's button arrays directly; each call adds 33 objects
		// under LevelSelection.
		levels.de_aztec = Grid (levels.gameObject, "aztec", out levels.de_aztec_UnLockedButton, out levels.de_aztec_LockedButton);
		levels.de_city = Grid (levels.gameObject, "city", out levels.de_city_UnLockedButton, out levels.de_city_LockedButton);
		levels.de_dust = Grid (levels.gameObject, "dust", out levels.de_dust_UnLockedButton, out levels.de_dust_LockedButton);
		levels.de_nuke = Grid (levels.gameObject, "nuke", out levels.de_nuke_UnLockedButton, out levels.de_nuke_LockedButton);
		levels.snow = Grid (levels.gameObject, "snow", out levels.snow_UnLockedButton, out levels.snow_LockedButton);

		slider.gos_DogSelection = maps.gameObject;
		slider.gos_watchVideo = Obj ("WatchVideo", active: false);
		slider.gos_Video = Add<Button> ("VideoButton");
		slider.totalScore = Add<Text> ("TotalCoins");
		// A one-element array.
		slider.mySlider = new[] { Add<Slider> ("Slider") };
	}

	// The player, the clocks and the HUD with every panel, as the tutorial and the arenas hold them;
	// only the arenas show the mission texts.
	static GuiController Level (bool arena)
	{
		Add<GoogleMobileAdsDemoScript> ("Admob");
		Add<FPSPlayer> ("FPS Player");
		Add<GameController> ("GameController");
		var gui = Add<GuiController> ("GUI");
		gui.mainCam = Add<Camera> ("Main Camera").gameObject;
		gui.startCam = Add<Camera> ("StartCam", active: false).gameObject;
		// A zero scale, which the show command reports.
		Obj ("info").transform.localScale = new Vector3 (0f, 0f, 0f);
		gui.GamePlayPanel = Obj ("GamePlayPanel");
		gui.PausePanel = Obj ("PausePanel", active: false);
		gui.GameOverPanel = Obj ("GameOverPanel", active: false);
		gui.KnockoutPanal = Obj ("Knockout", active: false);
		gui.MissionCompletePanel = Add<MissionComplete> ("MissionCompletePanel", active: false).gameObject;
		gui.MatchCompletePanel = Obj ("MatchComplete", active: false);
		gui.FinalMatchCompletePanel = Obj ("FinalMatchComplete", active: false);
		gui.Tournamentloading = Add<TournamentLoading> ("Tournamentloading", active: false).gameObject;
		gui.quitpanal = Obj ("QuitTournament", active: false);
		gui.loadingPanel = Obj ("LoadingPanel", active: false);
		gui.gos_WatchVideo = Obj ("WatchVideoDialog", active: false);
		gui.gos_Cong = Obj ("Congratulation", active: false);
		gui.Pole_BTeams = new[] { "Red Foxes", "Blue Hawks", "Green Vipers" };
		gui.Pole_BTeam = Add<Text> ("PoleBTeam", gui.MatchCompletePanel);
		// An empty message list.
		gui.message = new string[0];
		gui.detonateBackImage = Add<Image> ("DetonateBack").gameObject;
		gui.defuseBackImage = Add<Image> ("DefuseBack").gameObject;
		// Four bomb points at x = 0, 3, 6 and 9.
		gui.bombPos = Points ("BombPos", 4).Select (p => p.transform).ToArray ();
		// Prefab takes the bomb out of the object list, so it is neither found nor woken;
		// Instantiate copies its tag and components and wakes the clone, so MineDefuse's OnEnable
		// runs only on clones.
		gui.bombDefuse = Engine.Prefab (Obj ("Bomb", tag: "BombDefuse"));
		gui.bombDefuse.AddComponent<MineDefuse> ();
		// Only the arena HUD gets these texts; in the tutorial these fields stay unset.
		if (arena)
		{
			gui.timeText = Add<Text> ("Time", gui.GamePlayPanel);
			gui.enemiesText = Add<Text> ("Enemies", gui.GamePlayPanel);
			gui.totalScoreText = Add<Text> ("Coins", gui.GamePlayPanel);
			gui.timeBonusText = Add<Text> ("TimeBonus", gui.MissionCompletePanel);
			gui.missionBonusText = Add<Text> ("MissionBonus", gui.MissionCompletePanel);
		}
		return gui;
	}

	static void Arena ()
	{
		// Made before Level's objects, so at load the Spawner is woken first.
		var spawner = Add<Spawner> ("Spawner");
		spawner.gameObject.AddComponent<AudioSource> ();
		spawner.go_Clip = new AudioClip ();
		// Clones keep the "Flash" tag, which the kill command looks for.
		spawner.enemyPref = Engine.Prefab (Obj ("Enemy", tag: "Flash"));
		spawner.teamMemeberPref = new[] { Engine.Prefab (Obj ("TeamBot1")), Engine.Prefab (Obj ("TeamBot2")) };
		// 24 spawn points and 3 team points, each run from x = 0 in steps of 3.
		spawner.enemies = Points ("SpawnPoint", 24);
		spawner.teamMemebers = Points ("TeamPoint", 3);
		Level (true);

		// Only ak47 starts active, so of the four weapons only its Update runs.
		var guns = Add<SelectGun> ("SeletedGuns");
		guns.ak47 = Add<WeaponBehavior> ("ak47", guns.gameObject);
		guns.mp5 = Add<WeaponBehavior> ("mp5", guns.gameObject, false);
		guns.M1911_2 = Add<WeaponBehavior> ("M1911_2", guns.gameObject, false);
		guns.M1911_3 = Add<WeaponBehavior> ("M1911_3", guns.gameObject, false);
		// AmmoPickup reads the WeaponBehavior on its own object, so it is put only where one
		// exists.
		guns.ak47.gameObject.AddComponent<AmmoPickup> ();
		guns.mp5.gameObject.AddComponent<AmmoPickup> ();

		Add<AnimatorControllers> ("Hostage").gameObject.AddComponent<Animator> ();
		var voices = Add<MissionVoices> ("MissionVoices");
		voices.gameObject.AddComponent<AudioSource> ();
		voices.l1_Audio = new AudioClip ();
		// censor starts hidden; fire07 and fire08 start shown.
		voices.censor = Obj ("censor", active: false);
		voices.fire07 = Obj ("fire07");
		voices.fire08 = Obj ("fire08");
		voices.policeLevel01 = Add<Animation> ("policeLevel01").gameObject;
		var team = Add<SelectedTeam> ("TeamMate");
		// SelectedTeam finds a Renderer on its object and gets three one-material arrays, team1 to
		// team3.
		team.gameObject.AddComponent<Renderer> ();
		team.team_Mats01 = new[] { new Material { name = "team1" } };
		team.team_Mats02 = new[] { new Material { name = "team2" } };
		team.team_Mats03 = new[] { new Material { name = "team3" } };
		var shamed = Add<SelfDestroy> ("Shamed");
		shamed.gameObject.AddComponent<Animator> ();
		shamed.delayTime = 5f;
		Add<AlertDisable> ("Alert");
		// Each fade script gets an Image on its object.
		Add<PanelFadeIn> ("FadeIn").gameObject.AddComponent<Image> ();
		Add<PanelFadeOut> ("FadeOut").gameObject.AddComponent<Image> ();
		Add<GraphicIgnoreRaycast> ("Crosshair").gameObject.AddComponent<Image> ();
		var dog = Add<GameOverDogMovemet> ("Dog");
		dog.gameObject.AddComponent<Animation> ();
		dog.target1 = Obj ("DogTarget1").transform;
		dog.target2 = Obj ("DogTarget2").transform;
		// The two targets stand 20 units apart on x, both at z = 10.
		dog.target1.position = new Vector3 (10f, 0f, 10f);
		dog.target2.position = new Vector3 (-10f, 0f, 10f);
		// A child of Dog, so FindWithTag finds it only while Dog is active.
		Obj ("followPoint", dog.gameObject, tag: "followPoint");
	}
}
