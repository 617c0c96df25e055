// Stand-in for the Google Universal Analytics plugin (Analytics, GoogleUniversalAnalytics): nothing
// is sent anywhere, and nothing is kept.
public class GoogleUniversalAnalytics
{
    public enum HitType { Screenview }

    public void beginHit(HitType hitType) { }

    public void addScreenName(string name) { }

    public void sendHit() { }
}

public class Analytics
{
    public static GoogleUniversalAnalytics gua = new GoogleUniversalAnalytics();

    public static Analytics Instance { get; } = new Analytics();

    public void sendSystemInfoEvent(string category, string action, string label, int value) { }
}
