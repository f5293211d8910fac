/// <summary>
/// Groups the league screen systems: links built at initialization, the rank marker reacting to
/// them, and teardown of both.
/// </summary>
public sealed class LeagueSystems : Feature
{
	public LeagueSystems(Contexts contexts, Services services)
	{
		Add(new InitLeagueLinksSystem(contexts, services));
		Add(new InitLeagueLinkRankSystem(contexts, services));
		Add(new LeagueLinksTearDownSystem(contexts, services));
	}
}
