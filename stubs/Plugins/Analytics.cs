// Stand-in for the Google Universal Analytics plugin (Analytics, GoogleUniversalAnalytics): nothing
// is sent anywhere; screen views and events are kept.
using System.Collections.Generic;

public class GoogleUniversalAnalytics
{
    public enum HitType { Screenview }

    /// <summary>Every screen name sent, in order.</summary>
    public readonly List<string> screens = new List<string>();
    string screenName;

    public void beginHit(HitType hitType) { screenName = null; }

    public void addScreenName(string name) { screenName = name; }

    public void sendHit() { screens.Add(screenName); }
}

public class Analytics
{
    public static GoogleUniversalAnalytics gua = new GoogleUniversalAnalytics();

    public static Analytics Instance { get; private set; } = new Analytics();

    /// <summary>Every event sent, as "category/action".</summary>
    public readonly List<string> events = new List<string>();

    internal static void Reset()
    {
        gua = new GoogleUniversalAnalytics();
        Instance = new Analytics();
    }

    public void sendSystemInfoEvent(string category, string action, string label, int value) { events.Add(category + "/" + action); }
}
