/*
 * On teardown marks every league screen entity for destruction: medals, links, the rank marker and
 * rewards, each matched by its component. Each loop walks the array returned by GetEntities, a
 * snapshot of the group, and only sets the Destroyed flag. No entity is destroyed directly here.
 */
using Entitas;

public class LeagueLinksTearDownSystem : ITearDownSystem
{
	private readonly IGroup<LeagueEntity> leagueLinks;
	private readonly IGroup<LeagueEntity> leagueMedals;
	private readonly IGroup<LeagueEntity> leagueRank;
	private readonly IGroup<LeagueEntity> leagueRewards;

	public LeagueLinksTearDownSystem(Contexts contexts, Services services)
	{
		leagueLinks = contexts.league.GetGroup(LeagueMatcher.LeagueLink);
		leagueMedals = contexts.league.GetGroup(LeagueMatcher.LeagueBorderMedal);
		leagueRank = contexts.league.GetGroup(LeagueMatcher.LeagueLinkRank);
		leagueRewards = contexts.league.GetGroup(LeagueMatcher.LeagueReward);
	}

	public void TearDown()
	{
		foreach (LeagueEntity leagueEntity in leagueMedals.GetEntities())
		{
			leagueEntity.isDestroyed = true;
		}
		foreach (LeagueEntity leagueEntity in leagueLinks.GetEntities())
		{
			leagueEntity.isDestroyed = true;
		}
		foreach (LeagueEntity leagueEntity in leagueRank.GetEntities())
		{
			leagueEntity.isDestroyed = true;
		}
		foreach (LeagueEntity rewardEntity in leagueRewards.GetEntities())
		{
			rewardEntity.isDestroyed = true;
		}
	}
}
