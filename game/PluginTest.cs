using UnityEngine;
using Heyzap;


public class PluginTest : MonoBehaviour {
	// Use this for initialization



	void Awake () {
		// Call function to setup Request Configuration

		AdsManager manager = AdsManager.SharedObject();
		manager.showBannerAtTop = true;
		manager.admobBannerID = "YOUR_ADMOB_BANNER_ID"; //pass your admobBannerID
		manager.admobIntertitialID = "YOUR_ADMOB_INTERSTITIAL_ID";//pass your admobIntertitialID
		manager.UnityAdsId = "YOUR_UNITY_ADS_ID";
		manager.HeyzapPublisherID = "YOUR_HEYZAP_PUBLISHER_ID";
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", 0);




		manager.Initialize(); //manager.Initialize() should be only in one script file from the whole projetc.

		// Cached interstitial ad for immediate display
		HZInterstitialAd.Fetch();




		// Restores normal time flow, so this scene runs even if timeScale was left at 0.
		Time.timeScale = 1;
		// Invoke with zero delay runs the video caching after Awake returns instead of during it.
		Invoke("CachevideoAd",0);
	}

	void CachevideoAd()
	{
		//Cached  video Ad function plugin Call.
		AppTrackerAndroid.loadModuleToCache("video");
		
		print("cashe Video Ad");
	}
	

}
