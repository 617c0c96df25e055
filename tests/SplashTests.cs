/*
 * Checks the splash scene. Before 3 s it stays at scene 0 with first-run keys written and ads
 * loaded; after that the menu opens and counts the visit. Saved keys given to ToMenu are kept
 * rather than reset.
 */
using UnityEngine;
using Xunit;

public class SplashTests : GameTest
{
    [Fact]
    public void MenuOpensAfterThreeSecondsWithFirstRunKeysAndAdsLoaded()
    {
        Run("wait 2.9");
        Assert.Equal(0, Engine.Scene);
        // Reading entries directly shows these keys were written, not just defaulted to 0.
        Assert.Equal(0, PlayerPrefs.entries["kontrolsensor"]);
        Assert.Equal(0, PlayerPrefs.entries["menukacincigiris"]);
        Assert.Equal(1, PlayerPrefs.GetInt("kacinciharitaacik"));
        Assert.Equal(5, PlayerPrefs.GetInt("multiplayeroyunmu"));
        Assert.True(GoogleMobileAd.IsRewardedVideoReady);
        Assert.True(GoogleMobileAd.IsInterstitialReady);
        Assert.False(GoogleMobileAd.Banner.IsShown);

        Run("wait 0.2");
        Assert.Equal(1, Engine.Scene);
        // Entering the menu raises menukacincigiris from 0 to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("menukacincigiris"));
        Assert.Equal("Touch to start", Active<UIManagerMenu>().localizetextler[0].text);
    }

    [Fact]
    public void ARestartKeepsTheSavedProgressAndControls()
    {
        ToMenu(("kacinciharitaacik", 4), ("kontrolsensor", 1));
        Assert.Equal(4, PlayerPrefs.GetInt("kacinciharitaacik"));
        Assert.Equal(1, PlayerPrefs.GetInt("kontrolsensor"));
        Assert.Equal("3", Active<UIManagerMenu>().gpskacincisehir.text);
    }
}
