/*
 * Reparents a reward entity's view under this object's root when a league reward event names the
 * bound entity as handler, and marks achieved links as discovered.
 */
using Entitas;
using UnityEngine;

public class LeagueLinkRewardBehaviour : MonoBehaviour, IEventListener, IAnyLeagueRewardListener
{
    [SerializeField] private Transform root;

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
        // Events arrive for any league reward; only those whose handler equals the entity bound in
        // CreateListeners are handled.
        if (!leagueEntity.Equals(handler))
        {
            return;
        }

        // Passing false keeps the view's local position, rotation and scale relative to the new
        // parent.
        entity.view.value.SetParent(root, false);
        // IsDiscovered is only ever set here, never cleared.
        if (link.IsAchieved)
        {
            link.IsDiscovered = true;
        }
    }
}
