// Stand-in for the AppTracker ads SDK. Ads are a service of the phone and are not rebuilt: the call
// prints one line of what it would do.
using UnityEngine;

public static class AppTrackerAndroid
{
    public static void loadModuleToCache(string location) => MonoBehaviour.print($"apptracker: {location} ad cached");
}
