/*
 * Switches a league reward button between its active and inactive roots as reward events for its
 * own entity arrive, and tracks the player's rank from the meta context. CreateListeners
 * subscribes to both sources and calls OnInteger once with the current rank so the field starts
 * filled. DestroyListeners removes both subscriptions.
 */
using Entitas;
using UnityEngine;

public class LeagueLinkRewardButtonBehaviour : MonoBehaviour, IEventListener, IAnyLeagueRewardListener, IMetaIntegerListener
{
    [SerializeField] private GameObject activeRoot;
    [SerializeField] private GameObject inactiveRoot;

    private LeagueEntity leagueEntity;
    private MetaEntity   rankEntity;

    private float rankValue;

    public void CreateListeners(IEntity entity)
    {
        leagueEntity = (LeagueEntity) entity;
        leagueEntity.AddAnyLeagueRewardListener(this);

        rankEntity         =  Contexts.sharedInstance.meta.rankEntity;
        rankEntity.AddMetaIntegerListener(this);
        OnInteger(rankEntity, rankEntity.integer.value);
    }

    public void DestroyListeners()
    {
        leagueEntity.RemoveAnyLeagueRewardListener(this);
        rankEntity.RemoveMetaIntegerListener(this);
    }

    public void OnAnyLeagueReward(LeagueEntity entity, LeagueLink link, LeagueEntity handler)
    {
        // This compares against the event's entity, not its handler.
        if (!leagueEntity.Equals(entity))
        {
            return;
        }

        // Active only when the link is achieved but not yet claimed; for example, achieved and
        // claimed shows the inactive root.
        var val = !link.IsClaimed && link.IsAchieved;
        activeRoot.SetActive(val);
        inactiveRoot.SetActive(!val);
    }

    public void OnInteger(MetaEntity entity, int value)
    {
        rankValue = value;
    }
}
