// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network here; a video is shown at once
// and logged.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported { get { return true; } }
        public static bool allowPrecache;
        public static void Initialize(string appId, bool testMode) { Debug.Log("Unity Ads " + appId); }
    }

    public static class UnityAds
    {
        public static bool show(string zoneId)
        {
            Debug.Log("Unity Ads video shown");
            return true;
        }
    }
}
