using UnityEngine;

/// <summary>
/// The mode panel: a mode button stores its name for GuiController and Spawner and opens the map
/// panel. TeamUpMode and SurvivalMode stay shut until MissionComplete unlocks them.
/// </summary>
public class WeaponCaches : MonoBehaviour
{
	public static string game_ModeSelected;
	public GameObject BIKESelection;

	public void BtnController (string btnName)
	{
		if (btnName == "TeamUpMode" && PlayerPrefs.GetInt ("TeamUp_UnLocked") != 1)
			return;
		if (btnName == "SurvivalMode" && PlayerPrefs.GetInt ("Survival_UnLocked") != 1)
			return;
		game_ModeSelected = btnName;
		BIKESelection.SetActive (true);
		gameObject.SetActive (false);
	}
}
