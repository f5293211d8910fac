/*
 * Claim button for league rewards that pay a currency. CreateListeners labels each text with the
 * amount and the currency name from the missions service, and shows the claimed icon to match the
 * link. A claim marks the link claimed and adds the amount to the matching coin, gem or gear meta
 * entity. It then re-applies the league reward component so listeners refresh, and logs the
 * currency type and amount to analytics.
 */
using System.Collections.Generic;
using Entitas;
using TMPro;
using UnityEngine;

public sealed class LeagueLinkRewardButtonCurrencyBehaviour : LeagueLinkRewardButtonBaseBehaviour, IEventListener
{
    [SerializeField] private GameObject           claimIcon;
    [SerializeField] private TextMeshProUGUI[]    labels;

    private LeagueEntity leagueEntity;

    public void CreateListeners(IEntity entity)
    {
        leagueEntity = (LeagueEntity) entity;
        if (leagueEntity.hasLeagueReward)
        {
            claimIcon.SetActive(leagueEntity.leagueReward.link.IsClaimed);
            // Every label gets the same text, for example amount 50 followed by a space and the
            // currency name.
            foreach (TextMeshProUGUI textMeshProUGUI in labels)
            {
                var cur = Services.sharedInstance.MissionsService.GetCurrencyName(leagueEntity.leagueReward.link.currencyType);
                textMeshProUGUI.text = $"{leagueEntity.leagueReward.link.currencyAmount} {cur}";
            }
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

        var link = leagueEntity.leagueReward.link;
        // The claimed check stops the same link paying out twice when the button is pressed again.
        if (link.IsClaimed)
        {
            return false;
        }

        return true;
    }

    protected override void ClaimReward()
    {
        LeagueLink link = leagueEntity.leagueReward.link;
        // The flag is set before paying out, so the link counts as claimed even when no currency
        // entity matches.
        link.IsClaimed = true;

        MetaEntity currencyEnt = null;
        // Currency types other than Coin, Gem and Gear leave currencyEnt null, and nothing is
        // added.
        switch (link.currencyType)
        {
            case CurrencyType.Coin:
                currencyEnt = Contexts.sharedInstance.meta.coinsEntity;
                break;
            case CurrencyType.Gem:
                currencyEnt = Contexts.sharedInstance.meta.gemsEntity;
                break;
            case CurrencyType.Gear:
                currencyEnt = Contexts.sharedInstance.meta.gearsEntity;
                break;
        }

        if (currencyEnt != null)
        {
            // Replacing the integer raises the meta integer change; for example, 120 coins plus an
            // amount of 30 becomes 150.
            currencyEnt.ReplaceInteger(currencyEnt.integer.value + link.currencyAmount);
        }

        // The same values are re-applied so reward listeners see the new IsClaimed state.
        leagueEntity.ReplaceLeagueReward(leagueEntity.leagueReward.link, leagueEntity.leagueReward.handler);
        claimIcon.SetActive(true);

        soundService.PlaySound("ui_league_button_claim");
    }

    protected override void CreateClaimRewardEvent()
    {
        // currency_type is sent as the enum name in text form.
        analyticsService.CreateFirebaseEvent("get_reward_league", new Dictionary<string, object>()
        {
            {
                "reward_points", leagueEntity.leagueReward.link.actualValue
            },
            {
                "currency_type", leagueEntity.leagueReward.link.currencyType.ToString()
            },
            {
                "currency_amount", leagueEntity.leagueReward.link.currencyAmount
            }
        });
    }
}
