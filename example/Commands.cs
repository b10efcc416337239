// The player's commands: clicks, keys, waits, shots, scene loads and a look at the scene.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each command returns the text that the host prints; several end with Engine.Frame, so the reply
/// already reflects the frame that follows the action.
/// </summary>
public static class Commands
{
	public static string Do (string line)
	{
		// RemoveEmptyEntries lets repeated spaces pass; a blank or empty line leaves no words, so
		// FirstOrDefault gives null and the reply is "".
		var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.FirstOrDefault ())
		{
		// The words are object, method and an optional single string argument, e.g. "click
		// ModeSelection BtnController TeamUpMode".
		case "click" when w.Length is 3 or 4:
			return Click (w[1], w[2], w.Length == 4 ? w[3] : null);
		case "key" when w.Length == 2:
			if (!Enum.TryParse<KeyCode> (w[1], out var key))
				return "no key " + w[1] + "; keys: " + string.Join (", ", Enum.GetNames<KeyCode> ());
			Engine.Press (key);
			return "pressed " + key;
		// The invariant culture makes "0.5" parse in any locale; Run rounds seconds / 0.05, so
		// "wait 1" runs 20 frames.
		case "wait" when w.Length == 2 && float.TryParse (w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
			Engine.Run (seconds);
			return "waited " + seconds + " s";
		case "kill" when w.Length == 2 && int.TryParse (w[1], out var count):
			// Only active objects tagged "Flash" are found; Take caps the list, so "kill 5" with
			// two enemies answers "shot 2 of 5".
			var enemies = GameObject.FindGameObjectsWithTag ("Flash").Take (count).ToList ();
			enemies.ForEach (e => UnityEngine.Object.Destroy (e));
			// Destroy only schedules a timer due now; this frame fires it.
			Engine.Frame ();
			return "shot " + enemies.Count + " of " + count;
		case "load" when w.Length == 2:
			// Load builds the scene at once; the frame then sends Start.
			if (!Engine.Load (w[1]))
				return "no scene " + w[1];
			Engine.Frame ();
			return "loaded " + w[1];
		case "show" when w.Length == 1:
			return Show ();
		case null:
			return "";
		}
		// Reached for an unknown word and for a known one with the wrong number of words.
		return "can't do \"" + line + "\": commands are click OBJECT METHOD [ARG], key KEY, wait SECONDS, kill N, load SCENE, show";
	}

	// A UI button's click: its target may sit on a hidden panel, as the menu's Back does.
	static string Click (string objectName, string method, string arg)
	{
		// Inactive objects are searched too; false sorts before true, so an active object of that
		// name wins, otherwise the earliest made.
		var go = Engine.Objects.Where (g => g.name == objectName).OrderBy (g => !g.activeInHierarchy).FirstOrDefault ();
		if (go == null)
			return "no object " + objectName + " in " + SceneManager.GetActiveScene ().name;
		var args = arg == null ? new object[0] : new object[] { arg };
		var types = arg == null ? Type.EmptyTypes : new[] { typeof (string) };
		// GetMethod finds only a public method whose parameters are exactly none or one string;
		// the first such script on the object is used.
		var script = go.GetComponents<MonoBehaviour> ().FirstOrDefault (s => s.GetType ().GetMethod (method, types) != null);
		if (script == null)
			return objectName + " has no public " + method + (arg == null ? "()" : "(string)");
		try
		{
			// An exception inside the method is logged, and the frame and the "clicked" reply
			// still follow.
			script.GetType ().GetMethod (method, types).Invoke (script, args);
		}
		catch (TargetInvocationException e)
		{
			UnityEngine.Debug.LogError (e.InnerException);
		}
		Engine.Frame ();
		return "clicked " + objectName + " " + method + " " + arg;
	}

	static string Show ()
	{
		var s = new StringBuilder ("scene " + SceneManager.GetActiveScene ().name + "\n");
		// Active objects only, in creation order.
		foreach (var g in Engine.Objects.Where (g => g.activeInHierarchy))
		{
			s.Append ("  " + g.name + " [" + string.Join (", ", g.GetComponents<Component> ().Select (c => c.GetType ().Name)) + "]");
			// Vector3 != is approximate, so only a scale clearly off one is shown.
			if (g.transform.localScale != Vector3.one)
				s.Append (" scale " + g.transform.localScale);
			if (g.GetComponent<Text> () is Text text)
				s.Append (" \"" + text.text + "\"");
			s.Append ('\n');
		}
		// PlayerPrefs keeps a sorted dictionary, so the prefs print in key order.
		return s + "prefs " + string.Join (" ", Engine.Prefs.Select (p => p.Key + "=" + p.Value));
	}
}
