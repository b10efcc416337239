/*
 * Runs the main menu. It picks the starting panel, refreshes the coin total and the rewarded-video
 * button every frame, and plays a Unity Ads rewarded video on request. A finished video unlocks
 * the map at PlayerSelection_Script.BIKEIndex. If no video is ready, or the video fails, a notice
 * appears and hides itself after two seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class SliderController : MonoBehaviour {

	public Slider[] mySlider;

	public GameObject gos_Menu;
	public GameObject gos_DogSelection;
	public GameObject gos_watchVideo;
	public GameObject gos_Cong;
	public GameObject gos_buyFailPanel;
	public GameObject gos_VideoNotAvaiable;
	public Button gos_Video;
	
	/// <summary>
	/// Static flag read in Start to open straight on the selection panel instead of the menu.
	/// </summary>
	public static bool dogSelection = false;
	public Text totalScore;
	private int cashAdded;

	private string zoneId = "rewardedVideo";


	// Use this for initialization
	void Start () {
		if (dogSelection) {
			gos_Menu.SetActive(false);
			gos_DogSelection.SetActive(true);
		} else {
			gos_Menu.SetActive(true);
			gos_DogSelection.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		totalScore.text = PlayerPrefs.GetInt ("TotalCoins") + " ";

		// The video button stays visible only while an ad is ready.
		if (Advertisement.IsReady ()) 
		{
			gos_Video.gameObject.SetActive(true);	
		} 
		else {
			gos_Video.gameObject.SetActive(false);	
		}

	}

	public void VideoDialogue () {

		gos_watchVideo.SetActive(true);

	}


	
	public void WatchVideo (string bonusPoints) 
	{
		// int.Parse throws a FormatException for text that is not a whole number, and this happens
		// before any ad is shown.
		cashAdded = int.Parse (bonusPoints);
		// An empty placement id is turned into null before it reaches Advertisement.Show.
		if (string.IsNullOrEmpty (zoneId))
			zoneId = null;
		
		ShowOptions options = new ShowOptions ();
		options.resultCallback = HandleShowResult;
		
		StartCoroutine (ShowAdWhenReady (options));
	}

	public void Congratulaion () {

		gos_Cong.SetActive(true);

	}

	public void CloseDialogue () {
		
		gos_watchVideo.SetActive(false);
		gos_Cong.SetActive(false);
		gos_buyFailPanel.SetActive(false);
	}

	private IEnumerator ShowAdWhenReady(ShowOptions options) {
		
		if (Advertisement.IsReady ()) 
		{
			Advertisement.Show (zoneId, options);
		} 
		else {
			CloseDialogue();
			gos_VideoNotAvaiable.SetActive(true);
			Invoke ("VideoNotShow", 2);

		}
		// After the first check, the coroutine yields every frame until an ad is ready and then
		// ends; it shows nothing more.
		while (!Advertisement.IsReady ())
			yield return null;

	
	}

	void VideoNotShow () {

		Debug.Log ("Xarr Sa");
		gos_VideoNotAvaiable.SetActive(false);
	}
	
	private void HandleShowResult (ShowResult result) {
		switch (result) {
		case ShowResult.Finished:
			// Uses the same ownership key as a coin purchase, so watching the video unlocks the
			// map without spending coins.
			PlayerPrefs.SetInt("isBIKE" + PlayerSelection_Script.BIKEIndex + "Purchased" ,1);	
			CloseDialogue();
			Congratulaion();
			break;
			
		// A skipped video only logs a warning; the dialog stays open and nothing is unlocked.
		case ShowResult.Skipped:
			Debug.LogWarning ("Video was skipped.");
			break;
			
		// A failed video unlocks nothing and shows the video-not-available notice.
		case ShowResult.Failed:
			Debug.LogWarning ("Video failed to show.");
			CloseDialogue();
			gos_VideoNotAvaiable.SetActive(true);
			Invoke ("VideoNotShow", 2);
			break;
		}
	}
}
