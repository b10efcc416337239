// Stand-ins for the ad plug-in scripts the game calls: the AdMob sample script (held by each
// scene's "Admob" object), Heyzap, Chartboost and the rate-us window. Ad services are not rebuilt:
// each only says what it shows, through Debug.Log.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	bool requested;

	public void RequestInterstitial ()
	{
		requested = true;
		Debug.Log ("AdMob: interstitial requested");
	}

	// Only a requested interstitial shows.
	public void ShowInterstitial ()
	{
		if (requested)
			Debug.Log ("AdMob: interstitial shown");
		requested = false;
	}
}

public static class RateUsManager
{
	public static void ShowRateUsWindows () => Debug.Log ("Rate us window shown");
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start (string publisherId, int options) => Debug.Log ("Heyzap: started");
	}

	public static class HZInterstitialAd
	{
		static bool fetched;
		public static void Fetch () => fetched = true;
		public static bool IsAvailable () => fetched;
		public static void Show () => Debug.Log ("Heyzap: interstitial shown");
	}
}

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class Chartboost
	{
		public static void cacheInterstitial (CBLocation location) => Debug.Log ("Chartboost: interstitial cached");
		public static void showInterstitial (CBLocation location) => Debug.Log ("Chartboost: interstitial shown");
	}
}
