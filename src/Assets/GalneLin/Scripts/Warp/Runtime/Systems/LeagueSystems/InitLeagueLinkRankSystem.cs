/*
 * Adds the rank marker to the league screen once the link entities exist. It reacts to entities
 * gaining the LeagueLink flag, which InitLeagueLinksSystem sets at initialization. In one pass it
 * creates at most one LeagueLinkRank entity carrying the rank asset.
 */
using System.Collections.Generic;
using Entitas;

public sealed class InitLeagueLinkRankSystem : ReactiveSystem<LeagueEntity>
{
	private readonly LeagueContext leagueContext;
	private readonly RankService rankService;

	public InitLeagueLinkRankSystem(Contexts contexts, Services services) : base(contexts.league)
	{
		leagueContext = contexts.league;
		rankService = services.RankService;
	}

	protected override ICollector<LeagueEntity> GetTrigger(IContext<LeagueEntity> context)
	{
		return context.CreateCollector(LeagueMatcher.AllOf(LeagueMatcher.LeagueLink));
	}

	protected override bool Filter(LeagueEntity entity)
	{
		return entity.isLeagueLink;
	}

	protected override void Execute(List<LeagueEntity> entities)
	{
		int leagueForRank = rankService.GetLeagueForRank(Contexts.sharedInstance.meta.rankEntity.integer.value);
		// The first check keeps the marker unique. The second skips it when the league index for
		// the current rank lies past the chain: with 5 leagues an index of 6 gives 5 < 5, so no
		// marker is created.
		if (!leagueContext.isLeagueLinkRank && leagueForRank - 1 < Data.Rank.leagueChain.Count)
		{
			LeagueEntity linkEntity = leagueContext.CreateEntity();
			linkEntity.isLeagueLinkRank = true;
			linkEntity.AddAsset(Data.Assets.screens[ScreenType.League].elements[ScreenElementType.LeagueRank]);
		}
	}
}
