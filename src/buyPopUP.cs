/*
 * Confirms or cancels a map purchase opened by PlayerSelection_Script. Yes marks the map at the
 * shared BIKEIndex as owned and subtracts its price from TotalCoins; No only closes the popup.
 * Both choices reopen the selection panel and hide this popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyPopUP : MonoBehaviour {

	public GameObject dogSelection;
	public Text dogPriceText;

	/// <summary>
	/// Set by purchaseBIKEs just before this popup is shown.
	/// </summary>
	public static int BIKECost;


	// Use this for initialization
	void Start () {
		
		
	}
	
	public void BtnController(string btnName) {
		
		
		switch(btnName){

		case "Yes":
			PlayerPrefs.SetInt("isBIKE" + PlayerSelection_Script.BIKEIndex + "Purchased" ,1);		
			// These amounts match the prices checked in purchaseBIKEs: 3000, 5000, 10000 and 10000
			// for indexes 1 to 4. Index 0 is marked owned but costs nothing.
			if (PlayerSelection_Script.BIKEIndex == 1) {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3000);
			}
			if (PlayerSelection_Script.BIKEIndex == 2) {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 5000);
			}
			if (PlayerSelection_Script.BIKEIndex == 3) {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 10000);
			}
			if (PlayerSelection_Script.BIKEIndex == 4) {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 10000);
			}
			Debug.Log("Yes :"+PlayerSelection_Script.BIKEIndex);
			dogSelection.SetActive(true);
			gameObject.SetActive(false);
			break;	
			
		case "No":
			dogSelection.SetActive(true);
			gameObject.SetActive(false);
			
			break;	
			
		}
	}
	
}
