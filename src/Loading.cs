/*
 * After initializing Unity Ads and waiting one second, sends a player who has not watched the
 * tutorial to the "tutorial" scene. Otherwise, from a scene whose name contains "Menu", BIKEIndex
 * 0, 1 or 2 loads PaintballArea01, 02 or 03 and shows an ad.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Loading : MonoBehaviour
{
	IEnumerator Start ()
	{
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		// WaitForSeconds counts scaled time, so this wait only elapses while Time.timeScale is
		// above zero.
		yield return new WaitForSeconds (1);
						if (PlayerPrefs.GetString ("tutorial") != "watched") {
								SceneManager.LoadScene ("tutorial");
						} else {
								if (SceneManager.GetActiveScene().name.Contains ("Menu") && PlayerSelection_Script.BIKEIndex == 0) {
					
										SceneManager.LoadScene ("PaintballArea01");
										Advertisement.Show();
								} else if (SceneManager.GetActiveScene().name.Contains ("Menu") && PlayerSelection_Script.BIKEIndex == 1) {
					
										SceneManager.LoadScene ("PaintballArea02");
										Advertisement.Show();
								} else if (SceneManager.GetActiveScene().name.Contains ("Menu") && PlayerSelection_Script.BIKEIndex == 2) {
					
										SceneManager.LoadScene ("PaintballArea03");
										Advertisement.Show();
								}
						}
		Time.timeScale = 1;
		Debug.Log ("PaintballArea0" + (PlayerSelection_Script.BIKEIndex + 1));
	}
}
