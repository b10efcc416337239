/*
 * Runs the main menu. Each Start resets match prefs, bumps a static start counter, initializes
 * Unity Ads and requests an Admob interstitial; on even-numbered starts it also caches a
 * Chartboost interstitial and shows it a second later. BtnController routes button names to
 * panels, the rate window, external pages or quitting. WatchVideo stores a coin amount and shows a
 * rewarded ad, and HandleShowResult credits "TotalCoins" only when the ad finishes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using ChartboostSDK;

namespace TalroDor.VSRATE
{
	public class MainMenu_Script : MonoBehaviour
	{	
		public GameObject Menu, BIKESelection, loading, ModeSelection, gos_Cong, WeaponCaches, gos_VideoNotAvaiable;
		private int cashAdded;
		private string zoneId = "rewardedVideo";
		/// <summary>
		/// Static, so it counts menu starts across scene reloads within the session. It decides
		/// both the Chartboost timing and when the Play button shows an interstitial.
		/// </summary>
		public static int counter;

		void Start ()
		{
				PlayerPrefs.SetInt ("FinalMatch", 0);
				PlayerPrefs.SetInt ("Match", 1);
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
				counter++;
				// True on the 2nd, 4th, 6th start and so on; Invoke shows the cached ad one second
				// after caching begins.
				if (counter % 2 == 0) {

						Chartboost.cacheInterstitial (CBLocation.Default);
						Invoke ("ChartboostAds", 1);
				}
				// A missing key reads as 0, so the first run stores 1 and later runs keep whatever
				// value is saved.
				if (PlayerPrefs.GetInt ("GetColor") == 0) {
						PlayerPrefs.SetInt ("GetColor", 1);
				}
			
			
				Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		
				GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();

		}

		void ChartboostAds ()
		{          Chartboost.showInterstitial (CBLocation.Default);
				Debug.Log ("ChartboostAds");
		}
		void Update ()
		{
				// Forced back to 1 every frame, so any other value set while the menu runs lasts
				// at most one frame.
				Time.timeScale = 1;
		
				// Pressing D wipes every saved preference, including coins, unlock flags and the
				// tutorial flag.
				if (Input.GetKeyDown (KeyCode.D)) {
						PlayerPrefs.DeleteAll ();
				}
		}

		public void BtnController (string btnName)
		{

				switch (btnName) {
						case "Play":
								if (PlayerPrefs.GetString ("tutorial") != "watched") {
										loading.SetActive (true);
								} else {
										ModeSelection.SetActive (true);
										gameObject.SetActive (false);
								}

								// From the third menu start on, every Play press shows the loaded
								// Admob interstitial and then immediately requests the next one.
								if (counter >= 3) {

												GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();

												GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
										
								}

						
								break;	
						case "Rate":
								RateUsManager.ShowRateUsWindows ();
								break;	
						case "More":
								Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleStudio");
								break;	
						case "privacy":
								Application.OpenURL ("https://sites.google.com/view/examplestudio-privacy/home");
								break;
						case "Exit":

								Application.Quit ();
								break;	

						case "Back":
								WeaponCaches.SetActive (false);
								Menu.SetActive (true);
								break;

				}
		}
		public void WatchVideo (string bonusPoints)
		{
				// int.Parse throws FormatException on non-numeric text. The amount waits in
				// cashAdded until the ad callback; for example, "50" adds 50 to TotalCoins when
				// the result is Finished.
				cashAdded = int.Parse (bonusPoints);
		
				var options = new ShowOptions {
						resultCallback = HandleShowResult
				};
			
				if (Advertisement.IsReady ()) {
						Debug.Log ("My Unity Ad is shown!");
						Advertisement.Show (zoneId, options);
				} else {
						CloseDialogue ();
						gos_VideoNotAvaiable.SetActive (true);
						Invoke ("VideoNotShow", 2);
				}
		}

		void VideoNotShow ()
		{
				gos_VideoNotAvaiable.SetActive (false);
				// Hides the shop video button only while the shop is open and its scale equals these
				// exact values, compared through Vector3's approximate equality.
				if (WeaponCaches.activeSelf && GameObject.Find ("shopWatchVideo").transform.localScale == new Vector3 (0.7470846f, 0.7288626f, 0f)) {
						GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0f, 0f);
								
								
				}
		}

		private void HandleShowResult (ShowResult result)
		{
				switch (result) {
						case ShowResult.Finished:
								PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + cashAdded);
							
								CloseDialogue ();
								Congratulaion ();
								break;
						// A skipped ad grants nothing and leaves the dialogs as they are.
						case ShowResult.Skipped:
								Debug.LogWarning ("Video was skipped.");
								break;
						// A failed video adds no coins and shows the video-not-available notice.
						case ShowResult.Failed:
								Debug.LogWarning ("Video failed to show.");
								CloseDialogue ();
								gos_VideoNotAvaiable.SetActive (true);
								Invoke ("VideoNotShow", 2);
								break;
				}
		}
			
		public void Congratulaion ()
		{
				gos_Cong.SetActive (true);
		}

		public void CloseDialogue ()
		{
				gos_Cong.SetActive (false);
				if (WeaponCaches.activeSelf && GameObject.Find ("shopWatchVideo").transform.localScale == new Vector3 (0.7470846f, 0.7288626f, 0f)) {
						GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0f, 0f);
								
				}
		}
	}
}
