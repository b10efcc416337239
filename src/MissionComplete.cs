/*
 * Awards end-of-level coins and advances level progress each time the object is activated.
 * OnEnable reads the finished level index from the SelectLevel preference and adds a fixed
 * per-level bonus to TotalCoins, plus a time bonus for levels 0 to 5. It then moves SelectLevel to
 * the next level, writes an unlock flag whose key depends on the static
 * PlayerSelection_Script.BIKEIndex, and unlocks the TeamUp and Survival modes at set points.
 * Because the work happens in OnEnable, every activation pays the award again and advances the
 * level once more.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MissionComplete : MonoBehaviour {

	/// <summary>
	/// Holds the fixed bonus just awarded. It is reset to 0 first, so a SelectLevel outside 0 to 15
	/// leaves it at 0 and adds no coins.
	/// </summary>
	public static int missionCompleteBonus;
	public static int timeBonus;
	void OnEnable () 
		{
		missionCompleteBonus = 0;
		// The cast applies to timeCount before the integer division, and any remainder is dropped,
		// so a timeCount of 125 gives a bonus of 12.
		timeBonus = (int) GameController.timeCount / 10;

			if (PlayerPrefs.GetInt ("SelectLevel") == 0) 
			{            
				// Levels 0 through 5 add both the fixed bonus and timeBonus to TotalCoins.
				missionCompleteBonus = 20;
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
			} 

			
		else if (PlayerPrefs.GetInt ("SelectLevel") == 1) 
		{            
			missionCompleteBonus = 20;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 2) 
		{            
			// For example, level 2 with a timeBonus of 12 adds 30 + 12 = 42 coins.
			missionCompleteBonus = 30;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 3) 
		{            
			missionCompleteBonus = 40;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 4) 
		{            
			missionCompleteBonus = 50;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 5) 
		{            
			missionCompleteBonus = 60;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 6) 
		{            
			// From level 6 on, only the fixed bonus is added; timeBonus is still computed but is
			// not paid.
			missionCompleteBonus = 70;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 7) 
		{            
			missionCompleteBonus = 80;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 8) 
		{            
			missionCompleteBonus = 90;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 9) 
		{            
			missionCompleteBonus = 100;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 10) 
		{            
			// Levels 10 to 15 all pay a flat 150.
			missionCompleteBonus = 150;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 11) 
		{            
			missionCompleteBonus = 150;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 12) 
		{            
			missionCompleteBonus = 150;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 13) 
		{            
			missionCompleteBonus = 150;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 14) 
		{            
			missionCompleteBonus = 150;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 15) 
		{            
			missionCompleteBonus = 150;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}

		
		
		// Progress stops advancing once SelectLevel reaches 16; below that, SelectLevel is
		// incremented before the unlock keys are built.
		if (PlayerPrefs.GetInt ("SelectLevel") < 16) {
			PlayerPrefs.SetInt ("SelectLevel", PlayerPrefs.GetInt ("SelectLevel") + 1);
			
			if(PlayerSelection_Script.BIKEIndex == 0){
				// The key uses the already incremented SelectLevel plus one. Finishing level 2
				// sets SelectLevel to 3 and, for BIKEIndex 0, writes aztec_Level4. A BIKEIndex of
				// 3 or 4 writes no key.
				PlayerPrefs.SetInt ("aztec_Level" +(PlayerPrefs.GetInt ("SelectLevel")+1), 1);
				}
			if(PlayerSelection_Script.BIKEIndex == 1){
				PlayerPrefs.SetInt ("city_Level" +(PlayerPrefs.GetInt ("SelectLevel")+1), 1);
			}
			if(PlayerSelection_Script.BIKEIndex == 2){
				PlayerPrefs.SetInt ("dust_Level" +(PlayerPrefs.GetInt ("SelectLevel")+1), 1);
			}	
			
			
			Debug.Log(PlayerSelection_Script.loadedLevelName+" :SelectLevel :"+PlayerPrefs.GetInt ("SelectLevel")+"city_Level :"+PlayerPrefs.GetInt ("city_Level2")+"Valie"+PlayerPrefs.GetInt ("city_Level" +(PlayerPrefs.GetInt ("SelectLevel")+1))  );
			
			// These checks see the incremented value, so TeamUp unlocks after level 0 is finished
			// and Survival after level 2.
			if (PlayerPrefs.GetInt ("SelectLevel") == 1) 
			{
				PlayerPrefs.SetInt ("TeamUp_UnLocked", 1);
			}
			if (PlayerPrefs.GetInt ("SelectLevel") == 3) 
			{
				
				PlayerPrefs.SetInt ("Survival_UnLocked", 1);
			}
			
			
		} 
		
	}
}
