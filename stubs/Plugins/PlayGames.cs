// Stand-in for Google Play Games sign-in and leaderboards (GooglePlayConnection,
// GPConnectionState, GooglePlayManager). Connect signs in a local player with a name and no icon;
// scores and the leaderboards shown are kept here.
using System.Collections.Generic;
using SA.Common.Pattern;
using UnityEngine;

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class GooglePlayConnection : Singleton<GooglePlayConnection>
{
    public static GPConnectionState State = GPConnectionState.STATE_DISCONNECTED;

    public void Connect()
    {
        State = GPConnectionState.STATE_CONNECTED;
        GooglePlayManager.Instance.player = new GooglePlayer { name = "Local Player" };
    }
}

public class GooglePlayer
{
    public string name;
    public Texture2D icon;
}

public class GooglePlayManager : Singleton<GooglePlayManager>
{
    public GooglePlayer player;

    /// <summary>The best score sent to each leaderboard id.</summary>
    public readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();

    /// <summary>Every leaderboard id shown, in order.</summary>
    public readonly List<string> shownLeaderboards = new List<string>();

    public void SubmitScoreById(string leaderboardId, long score, string scoreTag)
    {
        if (!bestScores.TryGetValue(leaderboardId, out long best) || score > best) bestScores[leaderboardId] = score;
    }

    public void ShowLeaderBoardById(string leaderboardId) { shownLeaderboards.Add(leaderboardId); }
}
