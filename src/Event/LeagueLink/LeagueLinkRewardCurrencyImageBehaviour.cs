/*
 * Sets the currency sprite on the active and inactive images of a currency league reward, once at
 * setup. The sprite is looked up by the link's currency type in an inspector-filled dictionary.
 * Entities with no reward component, rewards of another type and currency None leave both images
 * unchanged.
 */
using System.Collections.Generic;
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

public sealed class LeagueLinkRewardCurrencyImageBehaviour : SerializedMonoBehaviour, IEventListener
{
    [SerializeField] private Image activeCurrencyImage;
    [SerializeField] private Image inactiveCurrencyImage;
    [Space]
    [SerializeField] private Dictionary<CurrencyType, Sprite> sprites;

    private LeagueEntity leagueEntity;

    public void CreateListeners(IEntity entity)
    {
        leagueEntity = (LeagueEntity) entity;
        if (leagueEntity.hasLeagueReward && leagueEntity.leagueReward.link.reward == LeagueRewardType.Currency && leagueEntity.leagueReward.link.reward != LeagueRewardType.None && leagueEntity.leagueReward.link.currencyType != CurrencyType.None)
        {
            // A currency type with no dictionary entry throws KeyNotFoundException.
            activeCurrencyImage.sprite = sprites[leagueEntity.leagueReward.link.currencyType];
            inactiveCurrencyImage.sprite = sprites[leagueEntity.leagueReward.link.currencyType];
        }
    }

    public void DestroyListeners()
    {
    }
}
