/*
 * Drives the map selection screen. It cycles through a set of preview objects, shows the name and
 * ownership state of the current one, and routes UI button presses to play, buy or back actions.
 * The selected index is kept in the static BIKEIndex, which other scripts read to build purchase
 * keys and unlock flags. Ownership is stored per index in PlayerPrefs as isBIKE<index>Purchased.
 * purchaseBIKEs only checks the coin balance and opens a popup, and that popup does the actual
 * deduction.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSelection_Script : MonoBehaviour {

	/// <summary>
	/// Static, so the selection survives panel switches and scene loads and is shared with
	/// buyPopUP, SliderController and MissionComplete.
	/// </summary>
	public static int BIKEIndex = 0;
	public GameObject buyButton;
	public GameObject playButton;
	public GameObject dogSelection;
	public GameObject buyPopUpSuccess;
	public GameObject buyPopUpFailed;
	public GameObject colorSelection;
	public GameObject levelSelection;
	public GameObject MyCamera;
	public string animation_name;
	public GameObject menuObj;
	public GameObject[] BIKEMeshObjs;
	public Text BIKEPriceDisplayText;
	public Text headingText;
	public static string loadedLevelName;

	// Use this for initialization
	void Start () {
		// Activates the preview for the remembered index only; it does not deactivate the others.
		BIKEMeshObjs [BIKEIndex].SetActive(true);
		Time.timeScale = 1;
		// Requires an active object named Admob carrying this component; otherwise GameObject.Find
		// returns null and this line throws.
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
	}
	void OnEnable () {
		
		dogSelection = gameObject;
		
	}

	// Update is called once per frame
	void Update () {

		if (Input.GetKeyUp (KeyCode.Escape)) 
		{
			menuObj.SetActive(true);
			gameObject.SetActive(false);
		}

		// Index 4 has no branch here, so loadedLevelName keeps whatever value it last had.
		if (BIKEIndex == 0) {
			loadedLevelName = "Only_de_city";
		}
		else if(BIKEIndex == 1){
			loadedLevelName = "Only_de_city";
		}
		else if(BIKEIndex == 2){
			loadedLevelName = "Only_de_aztec";
		}
		else if(BIKEIndex == 3){
			loadedLevelName = "snow";
		}


		// Index 0 is the free map, so its buttons are left as they are; a bought map shows Play.
		if (BIKEIndex == 0) {
			return;
		} else if (PlayerPrefs.GetInt ("isBIKE" + BIKEIndex + "Purchased", 0) == 1) {
			playButton.SetActive(true);
			buyButton.SetActive(false);
		}
	}

	/// <summary>
	/// Dispatches on the string passed by each UI button; an unknown name does nothing.
	/// </summary>
	public void BtnController (string btnName) {

		switch(btnName){
			
		case "Next":
			showNextBIKE ();
			break;
		case "Previous":
			showPreviousBIKE ();
			break;	
		case "Play":
			colorSelection.SetActive(true);
			gameObject.SetActive(false);
			// Each Play press shows an interstitial and then requests another.
			GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
			GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
			break;
		case "PlayLevel":
			levelSelection.SetActive(true);
			gameObject.SetActive(false);
			break;
		case "Buy":
			purchaseBIKEs ();
			break;
			case "buyBack":
			
			buyPopUpFailed.SetActive(false);
			break;
		case "Back":
			menuObj.SetActive(true);
			gameObject.SetActive(false);
			break;
		}
	}


	void showNextBIKE () {

		BIKEIndex += 1;
		// Wraps past the last preview back to 0; with five previews, index 4 goes to 0.
		if (BIKEIndex > BIKEMeshObjs.Length - 1) {

			BIKEIndex = 0;
		}

		for (int i = 0; i <= BIKEMeshObjs.Length - 1; i++) {						
			BIKEMeshObjs [i].SetActive (false);
		}
		BIKEMeshObjs [BIKEIndex].SetActive (true);
		showBIKEINFO ();
	}

	void showPreviousBIKE () {
				
		BIKEIndex -= 1;
		// Stepping backwards from 0 lands on the last preview.
		if (BIKEIndex < 0) {
			BIKEIndex = BIKEMeshObjs.Length - 1;
		}
		
		for (int i = 0; i <= BIKEMeshObjs.Length - 1; i++) {
			BIKEMeshObjs [i].SetActive (false);
		}
		BIKEMeshObjs [BIKEIndex].SetActive (true);
		showBIKEINFO ();
	}

	void showBIKEINFO () {

		switch (BIKEIndex) {
		case 0:
			animation_name = "dog1";			
			headingText.text = " City ";			
			BIKEPriceDisplayText.text = " ";			
			playButton.SetActive(true);
			buyButton.SetActive(false);			            
			break;

		case 1:
			animation_name = "dog2";
			headingText.text = "De_Dust";
			// A missing key reads as 0, so a map stays unowned until a purchase or a finished
			// rewarded video sets its flag to 1.
			if (PlayerPrefs.GetInt ("isBIKE" + BIKEIndex + "Purchased", 0) == 1) {				
				playButton.SetActive(true);
				buyButton.SetActive(false);					
				BIKEPriceDisplayText.text = string.Empty;	
				
			} else {					
				buyButton.SetActive(true);
				playButton.SetActive(false);
			}             
			break;

		case 2:
			animation_name = "dog3";
			headingText.text = "De_Nuke";
			if (PlayerPrefs.GetInt ("isBIKE" + BIKEIndex + "Purchased", 0) == 1) {				
				playButton.SetActive(true);
				buyButton.SetActive(false);					
				BIKEPriceDisplayText.text = string.Empty;	
				
			} else {					
				buyButton.SetActive(true);
				playButton.SetActive(false);
			}             
			break;

		case 3:
			animation_name = "dog4";
			headingText.text = "De_Aztec";
				if (PlayerPrefs.GetInt ("isBIKE" + BIKEIndex + "Purchased", 0) == 1) {				
					playButton.SetActive(true);
					buyButton.SetActive(false);					
					BIKEPriceDisplayText.text = string.Empty;	
					
				} else {					
					buyButton.SetActive(true);
					playButton.SetActive(false);
				}             
			break;

		case 4:
			animation_name = "dog5";
			headingText.text = "snow";
			if (PlayerPrefs.GetInt ("isBIKE" + BIKEIndex + "Purchased", 0) == 1) {				
				playButton.SetActive(true);
				buyButton.SetActive(false);					
				BIKEPriceDisplayText.text = string.Empty;	
				
			} else {					
				buyButton.SetActive(true);
				playButton.SetActive(false);
			}             
			break;
		}
	}

	void purchaseBIKEs () {
		
		//Purchase the current Browsing BIKE
		Debug.Log ("purchaseDog Index:" + BIKEIndex);
		// Prices are 3000, 5000, 10000 and 10000 for indexes 1 to 4. Index 0 has no case, so
		// pressing Buy on it does nothing. No coins are taken here; the success popup's Yes button
		// does that.
		switch (BIKEIndex) {			
		case 1:
			if (PlayerPrefs.GetInt("TotalCoins") >= 3000) {
				buyPopUP.BIKECost = 3000;
				buyPopUpSuccess.SetActive(true);
			}
			else{
				buyPopUpFailed.SetActive(true);
			}
			break;

		case 2:
			if (PlayerPrefs.GetInt("TotalCoins") >= 5000) {
				buyPopUP.BIKECost = 5000;
				buyPopUpSuccess.SetActive(true);
			}
			else{
				buyPopUpFailed.SetActive(true);
			}
			break;
			
		case 3:
			if (PlayerPrefs.GetInt("TotalCoins") >= 10000) {
				buyPopUP.BIKECost = 10000;
				buyPopUpSuccess.SetActive(true);
			}
			else{
				buyPopUpFailed.SetActive(true);
			}
			break;
		
		case 4:
			if (PlayerPrefs.GetInt("TotalCoins") >= 10000) {
				buyPopUP.BIKECost = 10000;
				buyPopUpSuccess.SetActive(true);
			}
			else{
				buyPopUpFailed.SetActive(true);
			}
			break;

		}
			
	}



	
}
