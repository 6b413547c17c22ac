/*
 * Checks the ad host through Play and the lines it prints. One AdmobPlugin object outlives a level
 * start and reloads its interstitial after each show. An interstitial asked for while none exists
 * is flagged and shown as soon as the next one loads. Banner create, show, hide and destroy calls
 * set the host's position and visibleInUnity.
 */
using GoogleMobileAds.Api;
using System.Linq;
using UnityEngine;
using Xunit;

public class AdsTests
{
    [Fact]
    public void OneAdHostLastsAcrossScenesAndLoadsAnewAfterEachShow()
    {
        using var game = new Play();
        AdmobPlugin host = AdmobPlugin.instance;
        Assert.True(host.interstitial.IsLoaded());
        InterstitialAd shown = host.interstitial;
        // Starting the level shows the loaded interstitial, which prints the ad line with its unit
        // id.
        Assert.Contains("ad: interstitial ca-app-pub-XXXXXXXXXXXXXXXX/NNNNNNNNNN", game.StartLevel());
        Assert.Same(host, AdmobPlugin.instance);
        // Only one root object carries the host's name, so the scene change added no second host.
        Assert.Single(Engine.Roots.Where(r => r.name == "AdmobPlugin"));
        // The shown ad object has been replaced by a new one that is already loaded again.
        Assert.NotSame(shown, host.interstitial);
        Assert.True(host.interstitial.IsLoaded());
        Assert.Equal("ca-app-pub-XXXXXXXXXXXXXXXX/NNNNNNNNNN", host.interId);
        // Each close is handled once, however many times an ad was asked for.
        string printed = game.Run("RetryButton");
        Assert.Single(printed.Split('\n'), line => line.StartsWith("Reklam Kapand"));
    }

    [Fact]
    public void AnAdAskedForBeforeOneExistsShowsAsSoonAsItLoads()
    {
        using var game = new Play();
        AdmobPlugin.instance.interstitial = null;
        // With no ad object the call prints nothing and only raises InterLoadAfterCreated. The
        // load that follows within 0.05 s shows the ad and clears the flag, so a later wait shows
        // nothing more.
        Assert.Equal("", game.Capture(AdmobPlugin.ShowInterstitial));
        Assert.True(AdmobPlugin.instance.InterLoadAfterCreated);
        Assert.Contains("ad: interstitial ca-app-pub-XXXXXXXXXXXXXXXX/NNNNNNNNNN", game.Run("wait 0.05"));
        Assert.False(AdmobPlugin.instance.InterLoadAfterCreated);
        Assert.DoesNotContain("ad: interstitial", game.Run("wait 0.05"));
    }

    [Fact]
    public void BannerPositionAndVisibilityFollowTheCalls()
    {
        using var game = new Play();
        // Clearing isInited makes the next static call set up the host, so HideBanner finds no
        // banner to hide.
        AdmobPlugin.isInited = false;
        // The first call only creates the host.
        Assert.Equal("", game.Capture(AdmobPlugin.HideBanner));
        Assert.True(AdmobPlugin.isInited);
        Assert.Null(AdmobPlugin.instance.bannerView);

        string printed = game.Capture(() => AdmobPlugin.CreateBanner(AdPosition.TopRight, "banner", false));
        Assert.Contains("ad: banner load banner Banner TopRight", printed);
        Assert.Contains("ad: banner hide banner", printed);
        // TopRight is kept as AdPos.Top and BottomLeft as AdPos.Bottom. With false as the last
        // argument the new banner is hidden at once; with true it stays visible.
        Assert.Equal(AdmobPlugin.AdPos.Top, AdmobPlugin.instance._adPos);
        Assert.False(AdmobPlugin.instance.visibleInUnity);
        Assert.Contains("ad: banner show banner", game.Capture(AdmobPlugin.ShowBanner));
        Assert.True(AdmobPlugin.instance.visibleInUnity);

        printed = game.Capture(() => AdmobPlugin.CreateBanner(AdPosition.BottomLeft, "second", true));
        // Creating a banner while one exists destroys the old one, named "banner" here, first.
        Assert.Contains("ad: banner destroy banner", printed);
        Assert.DoesNotContain("hide", printed);
        Assert.Equal(AdmobPlugin.AdPos.Bottom, AdmobPlugin.instance._adPos);
        Assert.True(AdmobPlugin.instance.visibleInUnity);
        Assert.Contains("ad: banner destroy second", game.Capture(AdmobPlugin.DestroyBanner));
        Assert.Null(AdmobPlugin.instance.bannerView);
        Assert.False(AdmobPlugin.instance.visibleInUnity);
    }
}
