// Stand-in for Unity Ads (UnityEngine.Advertisements); the ad service is not rebuilt. An ad is ready
// once Initialize has run, and a shown video reports Finished. The ADS_RESULT environment variable
// (read into Advertisement.result, which tests set) makes it report "Skipped" or "Failed", or with
// "none" have no ad ready.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static string result = Environment.GetEnvironmentVariable ("ADS_RESULT") ?? "Finished";
		static bool initialized;

		public static void Initialize (string gameId, bool testMode) => initialized = true;
		public static bool IsReady () => initialized && result != "none";

		public static void Show (string placementId = null, ShowOptions options = null)
		{
			if (!IsReady ())
			{
				Debug.Log ("Unity Ads: no ad ready");
				return;
			}
			Debug.Log ("Unity Ads: video shown");
			options?.resultCallback?.Invoke (Enum.Parse<ShowResult> (result));
		}
	}
}
