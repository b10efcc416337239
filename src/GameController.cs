/*
 * Runs a level's countdown and end conditions each frame, flags game over or mission complete on
 * GuiController through delayed calls, and then shows one interstitial ad. Enemies are counted by
 * the Flash tag, and the timer resets to 480 seconds on every enable.
 */
using UnityEngine;

public class GameController : MonoBehaviour 
{
	GameObject MainCam;
	GameObject Player;
	
	public static int TotalEnemies;
	public static float	timeCount;
	bool isMissionCompleted;

	public bool IsAdShown=false;
	bool civilianReleased=false;

	// Use this for initialization
	void Start() 
	{
		civilianReleased=false;
	}

	void OnEnable () 
	{
		timeCount =480;
		MainCam = GameObject.Find ("Main Camera");
		Player = GameObject.Find ("FPS Player");
		TotalEnemies = GameObject.FindGameObjectsWithTag ("Flash").Length;
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
		IsAdShown=false;
		// Recounts 0.01 seconds later to pick up Flash objects that appear after this enable.
		Invoke ("spawned", 0.01f);
	}

	void spawned()
	{
		TotalEnemies = GameObject.FindGameObjectsWithTag ("Flash").Length;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Application.loadedLevelName!="tutorial")
		{
			if(GuiController.gameOver==false && GuiController.missionComplete==false && GuiController.pause==false)
			{
				if (timeCount>=0)
				{
					timeCount-=Time.deltaTime;

				}
				else
				{
					// Running out of time zeroes the player's health, so the game-over branch
					// below fires.
					timeCount=0;
					Player.GetComponent<FPSPlayer>().hitPoints =0;
				}
				// This queues a call on every frame the condition holds; the handler cancels the
				// rest, and the flag it sets stops Update from queuing more.
				if (Player.GetComponent<FPSPlayer>().hitPoints <=2)
				{
					Invoke("ShowGameOver",2f);
				}
				else if (GameObject.FindGameObjectsWithTag ("Flash").Length == 0)
				{
					Invoke("ShowMissionComplete",2f);
				}
			}
		}
		
	}
	
	void ShowGameOver()
	{	
		GuiController.gameOver = true;
		CancelInvoke ("ShowGameOver");
		
		if (IsAdShown == false) {
			IsAdShown = true;
			Invoke ("go_admob_call", 0.5f);

		}
	}

	
	//SHOW MISSION COMPLETE SCENE
	void ShowMissionComplete()
	{
		GuiController.missionComplete = true;
		CancelInvoke ("ShowMissionComplete");

		if (IsAdShown == false) {
			IsAdShown = true;
			Invoke ("go_unity_call", 0.5f);
		}

		
	}

	void go_admob_call()
	{
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();

	}

	void go_unity_call()
	{
		// Mission complete prefers a Unity ad, falling back to an AdMob interstitial and loading
		// the next one.
		if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
			
			UnityEngine.Advertisements.Advertisement.Show();
		} else {
			
			GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
			GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
		}
	}
	
}
