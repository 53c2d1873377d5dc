// Stand-in for Unity Ads: supported everywhere; prints the ad it would show.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported => true;
		public static bool isInitialized;

		public static void Initialize (string gameId, bool testMode)
		{
			isInitialized = true;
			Debug.Log ("[Unity Ads] initialized with game id " + gameId);
		}

		public static void Show (string placementId, object options)
		{
			Debug.Log ("[Unity Ads] ad shown");
		}
	}
}
