using UnityEngine;

/// <summary>
/// The tutorial scene's script: once it has started, the menu and the loaders send the player on
/// to the arenas.
/// </summary>
public class Tutorial : MonoBehaviour
{
	void Start ()
	{
		PlayerPrefs.SetString ("tutorial", "watched");
	}
}
