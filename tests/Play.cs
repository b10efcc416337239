using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine, its scenes and the game's statics are one per process, as in Unity.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the example's scenes with the player's commands; what the ad stand-ins show is read from
// the log.
public abstract class Play
{
	readonly StringWriter log = new StringWriter ();

	protected Play ()
	{
		Console.SetError (log);
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("Match", 1);
		Advertisement.result = "Finished";
		Time.timeScale = 1f;
		WeaponCaches.game_ModeSelected = null;
		SliderController.dogSelection = false;
		PlayerSelection_Script.BIKEIndex = 0;
		TalroDor.VSRATE.MainMenu_Script.counter = 0;
		Scenes.Register ();
	}

	protected static void Do (params string[] commands)
	{
		foreach (var command in commands)
			Assert.DoesNotMatch ("^(no |can't|.* has no )", Commands.Do (command));
	}

	// Opens an arena as the loading panel does once the tutorial is watched.
	protected static void Arena (string mode, int level = 0, string scene = "PaintballArea01")
	{
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		PlayerPrefs.SetString ("tutorial", "watched");
		PlayerPrefs.SetInt ("SelectLevel", level);
		WeaponCaches.game_ModeSelected = mode;
		Do ("load " + scene);
	}

	protected static GameObject Obj (string name) => Engine.Objects.First (g => g.name == name);
	protected static T Get<T> (string name) => Obj (name).GetComponent<T> ();
	protected static bool Shown (string name) => GameObject.Find (name);
	protected static int Int (string key) => PlayerPrefs.GetInt (key);
	protected static string Scene => Application.loadedLevelName;
	protected static int Enemies => GameObject.FindGameObjectsWithTag ("Flash").Length;
	protected static string Text (string name) => Get<Text> (name).text;

	protected int Logged (string line) => log.ToString ().Split ('\n').Count (l => l.Trim () == line);
	protected void Forget () => log.GetStringBuilder ().Clear ();
}
