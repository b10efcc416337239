/*
 * Drives a level-selection panel: each frame it reads PlayerSelection_Script.BIKEIndex, keeps one
 * region root active and hides the rest, and switches that region's level buttons from locked to
 * unlocked according to saved PlayerPrefs flags. Each region has two parallel button arrays in
 * which index i belongs to level i+1, and a handler reads keys such as "aztec_Level3" to decide
 * index 2. Button presses arrive at BtnController as strings. A level press stores a zero-based
 * level index under "SelectLevel" and swaps this panel for the loading object, while "Back"
 * returns to the menu panel. An Admob interstitial is requested every time the panel is enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class LevelSelection_Script : MonoBehaviour
{
		/// <summary>
		/// Parallel to de_aztec_LockedButton: element i is the unlocked button for level i+1 and is
		/// switched on when that level's saved flag allows it. Both arrays must reach at least as
		/// far as the highest unlocked level, or the index throws when that flag is set.
		/// </summary>
		public GameObject[] de_aztec_UnLockedButton;
		/// <summary>
		/// Locked counterparts of the aztec buttons; the handler only ever switches an element off,
		/// never back on.
		/// </summary>
		public	GameObject[] de_aztec_LockedButton;

		/// <summary>
		/// The dust, city, nuke and snow pairs follow the same index rule as the aztec pair:
		/// element i maps to the key ending in Level(i+1).
		/// </summary>
		public GameObject[] de_dust_UnLockedButton;
		public	GameObject[] de_dust_LockedButton;

		public	GameObject[] de_city_UnLockedButton;
		public	GameObject[] de_city_LockedButton;

		public	GameObject[] de_nuke_UnLockedButton;
		public	GameObject[] de_nuke_LockedButton;

		public	GameObject[] snow_UnLockedButton;
		public	GameObject[] snow_LockedButton;


		/// <summary>
		/// loading is shown when a level is picked and menuObj when Back is pressed; levelObj is
		/// this panel's root and both of those cases hide it. The last five are region roots, and
		/// Update keeps only one of them active.
		/// </summary>
		public GameObject loading,menuObj,levelObj,de_aztec,de_dust,de_city,de_nuke,snow;
		
	/// <summary>
	/// Runs each time this component or its object becomes active, so every reopening of the panel
	/// asks for a fresh interstitial.
	/// </summary>
	void OnEnable ()
		{
				// GameObject.Find returns null when no active object named "Admob" exists. An
				// active object of that name carrying GoogleMobileAdsDemoScript must therefore be
				// in the scene before this panel is enabled.
				GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
		}

		static Dictionary<string,int> co = new Dictionary<string,int> ();

		
		/// <summary>
		/// Re-evaluated every frame, so unlock flags saved while the panel is open appear on the
		/// next frame. BIKEIndex 0 shows aztec, 1 shows city and 2 shows dust. Any other value
		/// matches no branch and leaves every object as it was.
		/// </summary>
		void Update ()
		{

		// Index 0 refreshes the aztec buttons, then makes the aztec root the only active region
		// root.
		if (PlayerSelection_Script.BIKEIndex == 0) {
						De_Aztec_LevelHandler ();

					
						de_aztec.SetActive (true);
						de_dust.SetActive (false);
						de_city.SetActive (false);
						de_nuke.SetActive (false);
						snow.SetActive (false);

				}

				// Index 1 selects the city region, not dust, so the branch order differs from the
				// order of the fields.
				if (PlayerSelection_Script.BIKEIndex == 1) {
						De_City_LevelHandler ();
					
						de_aztec.SetActive (false);
						de_dust.SetActive (false);
						de_city.SetActive (true);
						de_nuke.SetActive (false);
						snow.SetActive (false);
				}

				// Index 2 selects the dust region.
				if (PlayerSelection_Script.BIKEIndex == 2) {
						De_Dust_LevelHandler ();
						de_aztec.SetActive (false);
						de_dust.SetActive (true);
						de_city.SetActive (false);
						de_nuke.SetActive (false);
						snow.SetActive (false);
				}

		
				
				
		}
/// <summary>
/// For each aztec level whose flag allows it, turns on the unlocked button and turns off the locked
/// one. It never does the reverse, so a button already shown as unlocked stays that way even if its
/// flag is later cleared.
/// </summary>
void De_Aztec_LevelHandler ()
{
		// PlayerPrefs.GetInt returns 0 for a missing key, so level 1 is unlocked on a fresh
		// install as well as when its flag is 1. Only some other stored value, such as 2, keeps it
		// locked.
		if (PlayerPrefs.GetInt ("aztec_Level1") == 0 || PlayerPrefs.GetInt ("aztec_Level1") == 1) {

						de_aztec_UnLockedButton [0].SetActive (true);
						de_aztec_LockedButton [0].SetActive (false);
				}

				// Levels 2 to 16 need a flag of exactly 1; a missing key reads as 0 and keeps the
				// locked button showing. Example: "aztec_Level4" = 1 enables
				// de_aztec_UnLockedButton[3] and hides de_aztec_LockedButton[3].
				if (PlayerPrefs.GetInt ("aztec_Level2") == 1) {
	
						de_aztec_UnLockedButton [1].SetActive (true);
						de_aztec_LockedButton [1].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("aztec_Level3") == 1) {
	
						de_aztec_UnLockedButton [2].SetActive (true);
						de_aztec_LockedButton [2].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("aztec_Level4") == 1) {
	
						de_aztec_UnLockedButton [3].SetActive (true);
						de_aztec_LockedButton [3].SetActive (false);
	
				}
				if (PlayerPrefs.GetInt ("aztec_Level5") == 1) {
	
						de_aztec_UnLockedButton [4].SetActive (true);
						de_aztec_LockedButton [4].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("aztec_Level6") == 1) {

						de_aztec_UnLockedButton [5].SetActive (true);
						de_aztec_LockedButton [5].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("aztec_Level7") == 1) {
	
						de_aztec_UnLockedButton [6].SetActive (true);
						de_aztec_LockedButton [6].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("aztec_Level8") == 1) {
		
						de_aztec_UnLockedButton [7].SetActive (true);
						de_aztec_LockedButton [7].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("aztec_Level9") == 1) {
	
						de_aztec_UnLockedButton [8].SetActive (true);
						de_aztec_LockedButton [8].SetActive (false);
	
				}
				if (PlayerPrefs.GetInt ("aztec_Level10") == 1) {
	
						de_aztec_UnLockedButton [9].SetActive (true);
						de_aztec_LockedButton [9].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("aztec_Level11") == 1) {
	
						de_aztec_UnLockedButton [10].SetActive (true);
						de_aztec_LockedButton [10].SetActive (false);
	
				}
				if (PlayerPrefs.GetInt ("aztec_Level12") == 1) {

						de_aztec_UnLockedButton [11].SetActive (true);
						de_aztec_LockedButton [11].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("aztec_Level13") == 1) {
	
						de_aztec_UnLockedButton [12].SetActive (true);
						de_aztec_LockedButton [12].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("aztec_Level14") == 1) {

						de_aztec_UnLockedButton [13].SetActive (true);
						de_aztec_LockedButton [13].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("aztec_Level15") == 1) {

						de_aztec_UnLockedButton [14].SetActive (true);
						de_aztec_LockedButton [14].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("aztec_Level16") == 1) {

						de_aztec_UnLockedButton [15].SetActive (true);
						de_aztec_LockedButton [15].SetActive (false);

				}
		}

/// <summary>
/// Same scheme as the aztec handler, over the keys "city_Level1" to "city_Level16" and the de_city
/// arrays.
/// </summary>
void De_City_LevelHandler ()
{
			// Logs the stored city level 2 flag on every call, which means every frame while the
			// city region is selected.
			Debug.Log (PlayerPrefs.GetInt ("city_Level2"));
				// A missing key reads as 0, so city level 1 starts unlocked.
				if (PlayerPrefs.GetInt ("city_Level1") == 0 || PlayerPrefs.GetInt ("city_Level1") == 1) {

						de_city_UnLockedButton [0].SetActive (true);
					de_city_LockedButton [0].SetActive (false);
				}

				if (PlayerPrefs.GetInt ("city_Level2") == 1) {
				
						de_city_UnLockedButton [1].SetActive (true);
						de_city_LockedButton [1].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("city_Level3") == 1) {
			
						de_city_UnLockedButton [2].SetActive (true);
						de_city_LockedButton [2].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("city_Level4") == 1) {
				
						de_city_UnLockedButton [3].SetActive (true);
						de_city_LockedButton [3].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("city_Level5") == 1) {
				
						de_city_UnLockedButton [4].SetActive (true);
						de_city_LockedButton [4].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("city_Level6") == 1) {
			
						de_city_UnLockedButton [5].SetActive (true);
						de_city_LockedButton [5].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("city_Level7") == 1) {
				
						de_city_UnLockedButton [6].SetActive (true);
						de_city_LockedButton [6].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("city_Level8") == 1) {
				
						de_city_UnLockedButton [7].SetActive (true);
						de_city_LockedButton [7].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("city_Level9") == 1) {
				
						de_city_UnLockedButton [8].SetActive (true);
						de_city_LockedButton [8].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("city_Level10") == 1) {
				
						de_city_UnLockedButton [9].SetActive (true);
						de_city_LockedButton [9].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("city_Level11") == 1) {
				
						de_city_UnLockedButton [10].SetActive (true);
						de_city_LockedButton [10].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("city_Level12") == 1) {
			
						de_city_UnLockedButton [11].SetActive (true);
						de_city_LockedButton [11].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("city_Level13") == 1) {
				
						de_city_UnLockedButton [12].SetActive (true);
						de_city_LockedButton [12].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("city_Level14") == 1) {
				
						de_city_UnLockedButton [13].SetActive (true);
						de_city_LockedButton [13].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("city_Level15") == 1) {
				
						de_city_UnLockedButton [14].SetActive (true);
						de_city_LockedButton [14].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("city_Level16") == 1) {
				
						de_city_UnLockedButton [15].SetActive (true);
						de_city_LockedButton [15].SetActive (false);
				}
		}

/// <summary>
/// Same scheme, over the keys "dust_Level1" to "dust_Level16" and the de_dust arrays.
/// </summary>
void De_Dust_LevelHandler ()
{
		// As in the other regions, level 1 counts as unlocked when its key is absent or 1.
		if (PlayerPrefs.GetInt ("dust_Level1") == 0 || PlayerPrefs.GetInt ("dust_Level1") == 1) {

						de_dust_UnLockedButton [0].SetActive (true);
						de_dust_LockedButton [0].SetActive (false);
				}

				if (PlayerPrefs.GetInt ("dust_Level2") == 1) {
	
						de_dust_UnLockedButton [1].SetActive (true);
						de_dust_LockedButton [1].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("dust_Level3") == 1) {

						de_dust_UnLockedButton [2].SetActive (true);
						de_dust_LockedButton [2].SetActive (false);
						}
				if (PlayerPrefs.GetInt ("dust_Level4") == 1) {
			
						de_dust_UnLockedButton [3].SetActive (true);
						de_dust_LockedButton [3].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("dust_Level5") == 1) {

						de_dust_UnLockedButton [4].SetActive (true);
						de_dust_LockedButton [4].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("dust_Level6") == 1) {

						de_dust_UnLockedButton [5].SetActive (true);
						de_dust_LockedButton [5].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("dust_Level7") == 1) {
	
						de_dust_UnLockedButton [6].SetActive (true);
						de_dust_LockedButton [6].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("dust_Level8") == 1) {

						de_dust_UnLockedButton [7].SetActive (true);
						de_dust_LockedButton [7].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("dust_Level9") == 1) {
	
						de_dust_UnLockedButton [8].SetActive (true);
						de_dust_LockedButton [8].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("dust_Level10") == 1) {
			
						de_dust_UnLockedButton [9].SetActive (true);
						de_dust_LockedButton [9].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("dust_Level11") == 1) {
				
						de_dust_UnLockedButton [10].SetActive (true);
						de_dust_LockedButton [10].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("dust_Level12") == 1) {
			
						de_dust_UnLockedButton [11].SetActive (true);
						de_dust_LockedButton [11].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("dust_Level13") == 1) {

						de_dust_UnLockedButton [12].SetActive (true);
						de_dust_LockedButton [12].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("dust_Level14") == 1) {

						de_dust_UnLockedButton [13].SetActive (true);
						de_dust_LockedButton [13].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("dust_Level15") == 1) {
				
						de_dust_UnLockedButton [14].SetActive (true);
						de_dust_LockedButton [14].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("dust_Level16") == 1) {
			
						de_dust_UnLockedButton [15].SetActive (true);
						de_dust_LockedButton [15].SetActive (false);
						
				}
		}

/// <summary>
/// Same scheme, over the keys "nuke_Level1" to "nuke_Level16" and the de_nuke arrays.
/// </summary>
void De_Nuke_LevelHandler ()
{
		if (PlayerPrefs.GetInt ("nuke_Level1") == 0 || PlayerPrefs.GetInt ("nuke_Level1") == 1) {

						de_nuke_UnLockedButton [0].SetActive (true);
						de_nuke_LockedButton [0].SetActive (false);
				}

				if (PlayerPrefs.GetInt ("nuke_Level2") == 1) {
				
						de_nuke_UnLockedButton [1].SetActive (true);
						de_nuke_LockedButton [1].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("nuke_Level3") == 1) {
			
						de_nuke_UnLockedButton [2].SetActive (true);
						de_nuke_LockedButton [2].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("nuke_Level4") == 1) {
			
						de_nuke_UnLockedButton [3].SetActive (true);
						de_nuke_LockedButton [3].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("nuke_Level5") == 1) {
	
						de_nuke_UnLockedButton [4].SetActive (true);
						de_nuke_LockedButton [4].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("nuke_Level6") == 1) {

						de_nuke_UnLockedButton [5].SetActive (true);
						de_nuke_LockedButton [5].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("nuke_Level7") == 1) {
		
						de_nuke_UnLockedButton [6].SetActive (true);
						de_nuke_LockedButton [6].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("nuke_Level8") == 1) {
	
						de_nuke_UnLockedButton [7].SetActive (true);
						de_nuke_LockedButton [7].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("nuke_Level9") == 1) {
	
						de_nuke_UnLockedButton [8].SetActive (true);
						de_nuke_LockedButton [8].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("nuke_Level10") == 1) {
	
						de_nuke_UnLockedButton [9].SetActive (true);
						de_nuke_LockedButton [9].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("nuke_Level11") == 1) {
			
						de_nuke_UnLockedButton [10].SetActive (true);
						de_nuke_LockedButton [10].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("nuke_Level12") == 1) {
		
						de_nuke_UnLockedButton [11].SetActive (true);
						de_nuke_LockedButton [11].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("nuke_Level13") == 1) {

						de_nuke_UnLockedButton [12].SetActive (true);
						de_nuke_LockedButton [12].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("nuke_Level14") == 1) {
			
						de_nuke_UnLockedButton [13].SetActive (true);
						de_nuke_LockedButton [13].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("nuke_Level15") == 1) {
	
						de_nuke_UnLockedButton [14].SetActive (true);
						de_nuke_LockedButton [14].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("nuke_Level16") == 1) {
	
						de_nuke_UnLockedButton [15].SetActive (true);
						de_nuke_LockedButton [15].SetActive (false);
						
				}
		}

/// <summary>
/// Same scheme, over the keys "snow_Level1" to "snow_Level16" and the snow arrays.
/// </summary>
void snow_LevelHandler ()
{
		if (PlayerPrefs.GetInt ("snow_Level1") == 0 || PlayerPrefs.GetInt ("snow_Level1") == 1) {

						snow_UnLockedButton [0].SetActive (true);
						snow_LockedButton [0].SetActive (false);
				}

				if (PlayerPrefs.GetInt ("snow_Level2") == 1) {
	
						snow_UnLockedButton [1].SetActive (true);
						snow_LockedButton [1].SetActive (false);

				}
				if (PlayerPrefs.GetInt ("snow_Level3") == 1) {

						snow_UnLockedButton [2].SetActive (true);
						snow_LockedButton [2].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("snow_Level4") == 1) {

						snow_UnLockedButton [3].SetActive (true);
						snow_LockedButton [3].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("snow_Level5") == 1) {
				
						snow_UnLockedButton [4].SetActive (true);
						snow_LockedButton [4].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("snow_Level6") == 1) {
			
						snow_UnLockedButton [5].SetActive (true);
						snow_LockedButton [5].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("snow_Level7") == 1) {

						snow_UnLockedButton [6].SetActive (true);
						snow_LockedButton [6].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("snow_Level8") == 1) {

						snow_UnLockedButton [7].SetActive (true);
						snow_LockedButton [7].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("snow_Level9") == 1) {
				
						snow_UnLockedButton [8].SetActive (true);
						snow_LockedButton [8].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("snow_Level10") == 1) {

						snow_UnLockedButton [9].SetActive (true);
						snow_LockedButton [9].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("snow_Level11") == 1) {

						snow_UnLockedButton [10].SetActive (true);
						snow_LockedButton [10].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("snow_Level12") == 1) {
				
						snow_UnLockedButton [11].SetActive (true);
						snow_LockedButton [11].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("snow_Level13") == 1) {
			
						snow_UnLockedButton [12].SetActive (true);
						snow_LockedButton [12].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("snow_Level14") == 1) {
						
						snow_UnLockedButton [13].SetActive (true);
						snow_LockedButton [13].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("snow_Level15") == 1) {
						snow_UnLockedButton [14].SetActive (true);
						snow_LockedButton [14].SetActive (false);
						
				}
				if (PlayerPrefs.GetInt ("snow_Level16") == 1) {
						snow_UnLockedButton [15].SetActive (true);
						snow_LockedButton [15].SetActive (false);
						
				}
		}

	/// <summary>
	/// "LevelSelectionN" stores N-1 under "SelectLevel", shows the loading object and hides this
	/// panel. For example, "LevelSelection7" stores 6, which matches index 6 of the button arrays.
	/// A name that matches no case does nothing.
	/// </summary>
	public void BtnController (string btnName)
	{

		switch (btnName) {


		

				case "LevelSelection1":
						
						// SelectLevel is zero-based while the unlock keys are one-based, so this
						// case pairs with "aztec_Level1" and button index 0. PlayerPrefs.SetInt
						// updates the value in memory; it is written to disk by PlayerPrefs.Save
						// or on a normal application quit.
						PlayerPrefs.SetInt ("SelectLevel", 0);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection2":
						PlayerPrefs.SetInt ("SelectLevel", 1);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection3":
						PlayerPrefs.SetInt ("SelectLevel", 2);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;
				case "LevelSelection4":
						PlayerPrefs.SetInt ("SelectLevel", 3);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection5":
						PlayerPrefs.SetInt ("SelectLevel", 4);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection6":
						PlayerPrefs.SetInt ("SelectLevel", 5);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection7":
						PlayerPrefs.SetInt ("SelectLevel", 6);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection8":
						PlayerPrefs.SetInt ("SelectLevel", 7);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection9":
						PlayerPrefs.SetInt ("SelectLevel", 8);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection10":
						PlayerPrefs.SetInt ("SelectLevel", 9);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection11":
						PlayerPrefs.SetInt ("SelectLevel", 10);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection12":
						PlayerPrefs.SetInt ("SelectLevel", 11);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection13":
						PlayerPrefs.SetInt ("SelectLevel", 12);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection14":
						PlayerPrefs.SetInt ("SelectLevel", 13);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection15":
						PlayerPrefs.SetInt ("SelectLevel", 14);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;	
				case "LevelSelection16":
						PlayerPrefs.SetInt ("SelectLevel", 15);
						loading.SetActive (true);
						levelObj.SetActive (false);
						break;
				// Returns to the menu panel without loading a scene, unlike the Back method below,
				// which reloads the "Menu" scene.
				case "Back":
						menuObj.SetActive (true);
						levelObj.SetActive (false);
						break;	
		}
	}

/// <summary>
/// Loads the scene named "Menu" through Application.LoadLevel, which replaces the current scene's
/// objects, this panel included.
/// </summary>
public void Back ()
{
		Application.LoadLevel ("Menu");
}

/// <summary>
/// Sets keys "Level2" through "Level"+Length to 1, with both bounds inclusive. With 16 aztec
/// buttons that writes "Level2" to "Level16", fifteen keys. These keys carry no region prefix, so
/// they are distinct from the "aztec_LevelN" keys the handlers read.
/// </summary>
void Level_Locked_UnLocked ()
{
int lockingCount = 2;
		for (int i = lockingCount; i <=de_aztec_UnLockedButton.Length; i++) {

						PlayerPrefs.SetInt ("Level" + i, 1);
				}

}

}
