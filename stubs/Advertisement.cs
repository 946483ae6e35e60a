// Stand-in for the Unity Ads service (UnityEngine.Advertisements), not the service: no ad can be
// fetched here, so none is ready unless a test marks one; a shown ad is only counted.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static string gameId;
		public static bool readyForTest;
		public static int shown;

		public static bool isSupported { get { return true; } }

		public static void Initialize(string appId)
		{
			gameId = appId;
		}

		public static bool IsReady()
		{
			return readyForTest;
		}

		public static void Show()
		{
			shown++;
		}
	}
}
