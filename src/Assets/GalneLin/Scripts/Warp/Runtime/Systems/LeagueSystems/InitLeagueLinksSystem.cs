/*
 * Builds the league screen once at startup from Data.Rank.leagueChain. For every link of every
 * league it creates a pooled-view link entity holding the link's value and range, and a medal
 * entity that references that link. When the link has a reward, it also creates a reward entity
 * that references the link. The player's rank, read once before the loops, decides which border
 * medals show as reached. The LeagueLink flags set here trigger InitLeagueLinkRankSystem.
 */
using Entitas;

public sealed class InitLeagueLinksSystem : IInitializeSystem
{
	private readonly LeagueContext leagueContext;
	private readonly MetaContext metaContext;

	public InitLeagueLinksSystem(Contexts contexts, Services services)
	{
		leagueContext = contexts.league;
		metaContext = contexts.meta;
	}

	public void Initialize()
	{
		int currentRank = metaContext.rankEntity.integer.value;
		for (int iLeagueChain = 0; iLeagueChain < Data.Rank.leagueChain.Count; iLeagueChain++)
		{
			League league = Data.Rank.leagueChain[iLeagueChain];
			for (int iLeagueLink = 0; iLeagueLink < league.links.Count; iLeagueLink++)
			{
				LeagueLink link = league.links[iLeagueLink];
				LeagueEntity linkEntity = leagueContext.CreateEntity();
				linkEntity.isLeagueLink = true;
				linkEntity.AddLeagueValue(link.actualValue, link.Range);
				string asset = Data.Assets.screens[ScreenType.League].elements[ScreenElementType.LeagueLink];
				// Only the very first link of the whole chain uses the initial-link asset; every
				// other link uses the ordinary one.
				if (iLeagueChain == 0 && iLeagueLink == 0)
				{
					asset = Data.Assets.screens[ScreenType.League].elements[ScreenElementType.LeagueLinkInitial];
				}
				linkEntity.AddAsset(asset);
				linkEntity.isPoolView = true;
				LeagueEntity leagueEntity = leagueContext.CreateEntity();
				leagueEntity.AddLeagueBorderMedal(linkEntity);
				// Non-border links get the empty medal asset; border links pick their asset from
				// the rank.
				if (link.IsBorder)
				{
					// A border counts as reached once the rank equals or exceeds its value: rank
					// 50 against a value of 50 gives the active medal, rank 49 the plain one.
					ScreenElementType elementTypeForMedal =
						currentRank < link.actualValue ? ScreenElementType.LeagueMedal : ScreenElementType.LeagueMedalActive;
					leagueEntity.AddAsset(Data.Assets.screens[ScreenType.League].elements[elementTypeForMedal]);
				}
				else
				{
					leagueEntity.AddAsset(Data.Assets.screens[ScreenType.League].elements[ScreenElementType.LeagueMedalEmpty]);
				}
				// The border level is the league's chain index plus two, so the first league gives
				// 2.
				leagueEntity.AddBorderLevel(iLeagueChain + 2);
				leagueEntity.isPoolView = true;
				// Links whose reward is None get no reward entity.
				if (link.reward != LeagueRewardType.None)
				{
					LeagueEntity rewardEntity = leagueContext.CreateEntity();
					rewardEntity.AddLeagueReward(link, linkEntity);
					rewardEntity.AddAsset(Data.Assets.leagueRewards[link.reward]);
					rewardEntity.isPoolView = true;
				}
			}
		}
	}
}
