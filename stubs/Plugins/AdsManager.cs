// Stand-in for the ads plug-in's manager (AdMob, Unity Ads and Heyzap behind one object). Ads are a
// service of the phone and are not rebuilt: each call prints one line of what it would do, and the
// manager keeps its singleton and ids. It never sets "adsBlock".
using UnityEngine;

public class AdsManager
{
    static AdsManager shared;

    public bool showBannerAtTop;
    public string admobBannerID;
    public string admobIntertitialID;
    public string UnityAdsId;
    public string HeyzapPublisherID;

    public static AdsManager SharedObject() => shared ??= new AdsManager();

    public void Initialize() => MonoBehaviour.print($"ads: initialised (AdMob banner {admobBannerID}, AdMob interstitial {admobIntertitialID}, Unity Ads {UnityAdsId}, Heyzap {HeyzapPublisherID})");

    public void ShowBanner() => MonoBehaviour.print("ads: banner shown at the " + (showBannerAtTop ? "top" : "bottom"));

    public void HideBanner() => MonoBehaviour.print("ads: banner hidden");

    public void ShowAdmobInterstitial() => MonoBehaviour.print("ads: interstitial shown");
}
