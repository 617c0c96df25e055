// Stand-in for the AdMob plugin (GoogleMobileAd, GoogleMobileAdBanner, GADBannerSize). No ad is
// fetched or shown: a loaded rewarded video or interstitial is ready, showing it fires its event
// and it is not ready again until it is loaded again; a banner keeps whether it is shown.
using System;
using UnityEngine;

public enum GADBannerSize { SMART_BANNER }

public class GoogleMobileAdBanner
{
    public bool ShowOnLoad = true;

    /// <summary>Whether the banner is on screen.</summary>
    public bool IsShown { get; private set; }

    public void Show() { IsShown = true; }

    public void Hide() { IsShown = false; }
}

public static class GoogleMobileAd
{
    public static event Action<string, int> OnRewarded;
    public static event Action OnInterstitialClosed;

    public static bool IsRewardedVideoReady { get; private set; }

    public static bool IsInterstitialReady { get; private set; }

    /// <summary>The last banner made.</summary>
    public static GoogleMobileAdBanner Banner { get; private set; }

    internal static void Reset()
    {
        OnRewarded = null;
        OnInterstitialClosed = null;
        IsRewardedVideoReady = false;
        IsInterstitialReady = false;
        Banner = null;
    }

    public static void Init() { }

    public static void LoadRewardedVideo() { IsRewardedVideoReady = true; }

    public static void LoadInterstitialAd() { IsInterstitialReady = true; }

    public static GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
    {
        Banner = new GoogleMobileAdBanner();
        return Banner;
    }

    /// <summary>The video is watched to the end, so its reward is given.</summary>
    public static void ShowRewardedVideo()
    {
        if (!IsRewardedVideoReady) return;
        IsRewardedVideoReady = false;
        OnRewarded?.Invoke("reward", 1);
    }

    public static void ShowInterstitialAd()
    {
        if (!IsInterstitialReady) return;
        IsInterstitialReady = false;
        OnInterstitialClosed?.Invoke();
    }
}
