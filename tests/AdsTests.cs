using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsTests
{
    [Fact]
    public void AdsStartUpSetsTheIdsAndCachesTheVideoOnTheNextFrame()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Engine.AddScene("ads", () => new GameObject("Ads").AddComponent<PluginTest>());
        Engine.Load("ads");

        var manager = AdsManager.SharedObject();
        Assert.True(manager.showBannerAtTop);
        Assert.Equal("YOUR_ADMOB_BANNER_ID", manager.admobBannerID);
        Assert.Contains("heyzap: started for YOUR_HEYZAP_PUBLISHER_ID", output.ToString());
        Assert.Contains("heyzap: interstitial fetched", output.ToString());
        Assert.Contains("ads: initialised", output.ToString());
        Assert.DoesNotContain("video ad cached", output.ToString());

        Engine.Frame();
        Assert.Contains("apptracker: video ad cached", output.ToString());
    }
}
