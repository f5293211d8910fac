/*
 * Shows the claimed mark once at setup if the entity's reward link is already claimed; nothing is
 * subscribed, so it does not update afterwards.
 */
using Entitas;
using UnityEngine;

public sealed class LeagueLinkRewardClaimedMarkBehaviour : MonoBehaviour, IEventListener
{
    [SerializeField] private RectTransform claimedMarkRoot;

    private LeagueEntity leagueEntity;

    public void CreateListeners(IEntity entity)
    {
        leagueEntity = (LeagueEntity) entity;

        claimedMarkRoot.gameObject.SetActive(leagueEntity.leagueReward.link.IsClaimed);
    }

    public void DestroyListeners()
    {
    }
}
