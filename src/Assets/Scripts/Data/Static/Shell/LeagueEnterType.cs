/// <summary>
/// Ways to enter the league: the league button (1) or mode selection (2).
/// </summary>
public enum LeagueEnterType {
    ButtonLeague = 1,
    SelectMode = 2
}
