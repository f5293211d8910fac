/*
 * Clans-league reward button bound to a league entity. Claiming is allowed only while the entity
 * has a reward whose link is unclaimed. A claim flags the link, refreshes the component and the
 * claim icon, and plays a sound, and a separate hook sends a Firebase event with the link's actual
 * value.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class LeagueLinkRewardButtonClansBehaviour : LeagueLinkRewardButtonBaseBehaviour, IEventListener
{
    [SerializeField] private GameObject claimIcon;

    private LeagueEntity leagueEntity;

    public void CreateListeners(IEntity entity)
    {
        // Hard cast: an entity that is not a LeagueEntity throws InvalidCastException here.
        leagueEntity = (LeagueEntity) entity;
        if (leagueEntity.hasLeagueReward)
        {
            claimIcon.SetActive(leagueEntity.leagueReward.link.IsClaimed);
        }
    }

    public void DestroyListeners()
    {
    }

    protected override bool CanClaim()
    {
        if (!leagueEntity.hasLeagueReward)
        {
            return false;
        }

        LeagueLink link = leagueEntity.leagueReward.link;
        if (link.IsClaimed)
        {
            return false;
        }

        return true;
    }

    protected override void ClaimReward()
    {
        LeagueLink link = leagueEntity.leagueReward.link;
        link.IsClaimed = true;

        // The link was changed in place, so replacing the component with the same link and handler
        // fires the entity's replaced event, and anything that watches the reward sees the flag
        // change.
        leagueEntity.ReplaceLeagueReward(leagueEntity.leagueReward.link, leagueEntity.leagueReward.handler);
        claimIcon.SetActive(true);

        soundService.PlaySound("ui_league_button_claim");
    }

    protected override void CreateClaimRewardEvent()
    {
        analyticsService.CreateFirebaseEvent("get_reward_league", new Dictionary<string, object>()
        {
            {
                "reward_points", leagueEntity.leagueReward.link.actualValue
            },
            {
                "currency_type", "clans"
            }
        });
    }
}
