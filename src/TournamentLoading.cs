/*
 * A loading screen starts Unity Ads, waits a second, then loads the tutorial until it is marked
 * watched, and otherwise the arena chosen by Match.
 */
using UnityEngine;
using System.Collections;

public class TournamentLoading : MonoBehaviour 
{
	
	// Use this for initialization
	IEnumerator Start () 
	{
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		yield return new WaitForSeconds (1f);

		if (PlayerPrefs.GetString ("tutorial") != "watched") {
			UnityEngine.SceneManagement.SceneManager.LoadScene ("tutorial");
		} else {

		if(PlayerPrefs.GetInt("Match")==1)
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("PaintballArea01");
		}
		if(PlayerPrefs.GetInt("Match")==2)
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("PaintballArea02");
		}

		if(PlayerPrefs.GetInt("Match")==3)
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("PaintballArea03");
		}


		// FinalMatch is checked separately from Match and also loads the second arena.
		if(PlayerPrefs.GetInt("FinalMatch")==1)
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("PaintballArea02");
		}
		}

		UnityEngine.Advertisements.Advertisement.Show ();
		// timeScale persists across scenes, so it is reset to 1 here.
		Time.timeScale = 1;
	}
}
