/*
 * Switches between an active view and a countdown view, following the pursuit stars proposal
 * entity. While that entity has a time remaining, the timer root shows the value as
 * hours:minutes:seconds. Once the component is removed, the active root returns. CreateListeners
 * applies the current state at once, so the view is right before any change event arrives.
 */
using System;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;

public sealed class PursuitModeTimerBehaviour : SerializedMonoBehaviour, IEventListener, IProposalTimeRemainingListener,
                                                IProposalTimeRemainingRemovedListener
{
    private const string TimeFormat = "{0:D2}:{1:D2}:{2:D2}";

    [SerializeField]
    private GameObject activeRoot;
    [SerializeField]
    private GameObject timerRoot;
    [SerializeField]
    private TextMeshProUGUI timerLabel;

    private GameEntity modeEntity;

    private ProposalContext proposalContext;
    private ProposalEntity proposalEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        modeEntity = (GameEntity) entity;
        proposalContext = Contexts.sharedInstance.proposal;
        proposalEntity = proposalContext.pursuitStarsEntity;

        proposalEntity.AddProposalTimeRemainingListener(this);
        proposalEntity.AddProposalTimeRemainingRemovedListener(this);

        if (proposalEntity.hasTimeRemaining)
        {
            OnTimeRemaining(proposalEntity, proposalEntity.timeRemaining.value);
        }
        else
        {
            activeRoot.SetActive(true);
            timerRoot.SetActive(false);
        }
    }

    public void DestroyListeners()
    {
        proposalEntity.RemoveProposalTimeRemainingListener(this);
        proposalEntity.RemoveProposalTimeRemainingRemovedListener(this);
    }

    public void OnTimeRemaining(ProposalEntity entity, float value)
    {
        activeRoot.SetActive(false);
        timerRoot.SetActive(true);
                
        // Hours come from TotalHours, so counts above a day do not wrap: 90061.5 s gives
        // "25:01:01", and Minutes and Seconds drop the fraction.
        var timeSpan = TimeSpan.FromSeconds(value);
        timerLabel.text = string.Format(TimeFormat, (int) timeSpan.TotalHours, timeSpan.Minutes, timeSpan.Seconds);
    }

    public void OnTimeRemainingRemoved(ProposalEntity entity)
    {
        activeRoot.SetActive(true);
        timerRoot.SetActive(false);
    }
}
