/*
 * Enables a league reward card button only when the bound entity's reward link is achieved, and
 * tracks the player's rank from the meta context. CreateListeners subscribes to reward events and
 * rank changes and seeds the rank field once with the current value. DestroyListeners removes both
 * subscriptions.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public sealed class LeagueLinkRewardCardButtonBehaviour : MonoBehaviour, IEventListener, IAnyLeagueRewardListener, IMetaIntegerListener
{
    [SerializeField] private Button button;

    private LeagueEntity leagueEntity;
    private MetaEntity   metaListener;

    private float rankValue;

    public void CreateListeners(IEntity entity)
    {
        leagueEntity = (LeagueEntity) entity;
        leagueEntity.AddAnyLeagueRewardListener(this);
        
        metaListener =  Contexts.sharedInstance.meta.rankEntity;
        metaListener.AddMetaIntegerListener(this);
        OnInteger(metaListener, metaListener.integer.value);
    }

    public void DestroyListeners()
    {
        leagueEntity.RemoveAnyLeagueRewardListener(this);
        metaListener.RemoveMetaIntegerListener(this);
    }

    public void OnAnyLeagueReward(LeagueEntity entity, LeagueLink link, LeagueEntity handler)
    {
        // Reference comparison: reward events for other league entities are ignored.
        if (leagueEntity != entity)
        {
            return;
        }

        // The scale effect follows interactable, so a card that is not achieved neither accepts
        // clicks nor animates. GetComponent returns null when the button has no
        // ButtonScaleBehaviour.
        ButtonScaleBehaviour b =  button.GetComponent<ButtonScaleBehaviour>();
        button.interactable = link.IsAchieved;
        b.enabled = button.interactable;
    }

    public void OnInteger(MetaEntity entity, int value)
    {
        rankValue = value;
    }
}
