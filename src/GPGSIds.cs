/// <summary>
/// String constants naming one achievement id and one leaderboard id.
/// </summary>
public static class GPGSIds {
    public const string achievement_istanbul_completed_turkey = "ACHIEVEMENT_ID_PLACEHOLDER";
    public const string leaderboard_top_speed = "LEADERBOARD_ID_PLACEHOLDER";
}
