/// <summary>
/// Holds six analytics event name strings as constants under ironsource and sessions headings. Four
/// of them end in an underscore, as their constant names do.
/// </summary>
public static class AppsflyerEventsNames {

    //ironsources
    public const string IRONSOURCE_VIDEO_SHOW = "ironsource_video_show";
    public const string AF_IRONSOURCE_SHOW = "af_ironsource_show";
    public const string IRONSOURCE_SHOW_ = "ironsource_show_";

    //sessions
    public const string SESSIONS_COUNT_ = "sessions_count_";
    public const string MATCHES_COUNT_ = "matches_count_";
    public const string RETENTION_ = "retention_";
}
