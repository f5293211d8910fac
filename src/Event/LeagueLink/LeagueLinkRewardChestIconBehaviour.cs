/*
 * Sets the chest sprite on both the active and inactive images when a reward event arrives for the
 * bound league entity. The sprite comes from the shared chest icon table, keyed by the link's
 * chest type. preserveAspect keeps the sprite from stretching to the image rect.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public sealed class LeagueLinkRewardChestIconBehaviour : MonoBehaviour, IEventListener, IAnyLeagueRewardListener
{
    [SerializeField] private Image activeImage;
    [SerializeField] private Image inactiveImage;

    private LeagueEntity leagueEntity;

    public void CreateListeners(IEntity entity)
    {
        leagueEntity = (LeagueEntity) entity;
        leagueEntity.AddAnyLeagueRewardListener(this);
    }

    public void DestroyListeners()
    {
        leagueEntity.RemoveAnyLeagueRewardListener(this);
    }

    public void OnAnyLeagueReward(LeagueEntity entity, LeagueLink link, LeagueEntity handler)
    {
        // Reward events for other entities are skipped.
        if (leagueEntity != entity)
        {
            return;
        }

        activeImage.sprite          = Data.Chests.chestIcons[link.chestType];
        activeImage.preserveAspect  = true;
        inactiveImage.sprite        = Data.Chests.chestIcons[link.chestType];
        inactiveImage.preserveAspect= true;
    }
}
