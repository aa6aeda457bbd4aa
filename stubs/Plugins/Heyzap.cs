// Stand-in for the Heyzap ads SDK. Ads are a service of the phone and are not rebuilt: each call prints
// one line of what it would do.
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public static void start(string publisherId, int options) => MonoBehaviour.print($"heyzap: started for {publisherId} (options {options})");
    }

    public static class HZInterstitialAd
    {
        public static void Fetch() => MonoBehaviour.print("heyzap: interstitial fetched");
    }
}
