/*
 * Shows the pursuit chest reward once the pursuit-stars proposal's actualInteger reaches the
 * required star count and no cooldown is running. ClaimReward asks for server time validation and
 * subscribes to its result. On success with no cooldown running, the chest rewards are granted,
 * both star counters reset to 0, the chest cooldown starts and the entity is marked as not
 * persisted. A failed validation shows the no-internet popup.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public sealed class PursuitModeRewardBehaviour : SerializedMonoBehaviour, IEventListener,
    IProposalAnyActualIntegerListener,
    IProposalTimeValidationStatusListener,
    IProposalTimeValidationRequestedRemovedListener
{
    [SerializeField]
    private GameObject defaultRoot = null;
    [SerializeField]
    private GameObject rewardRoot = null;
    [SerializeField]
    private Image chest = null;

    private ProposalContext proposalContext;
    private ProposalEntity proposalEntity;
    private InternetService internetService;

    public void CreateListeners(Entitas.IEntity entity)
    {
        var chestGiverData = Data.Chests.GetChestGiverData(Data.Pursuit.pursuitChestGiverId);
        var chestIcon = Data.Chests.GetChestIcon(chestGiverData.chestType);
        chest.sprite = chestIcon;

        proposalContext = Contexts.sharedInstance.proposal;
        internetService = Services.sharedInstance.InternetService;

        proposalEntity = proposalContext.pursuitStarsEntity;
        proposalEntity.AddProposalAnyActualIntegerListener(this);
        // Runs once at bind time so the roots match the current star count before any change
        // arrives.
        OnAnyActualInteger(proposalEntity, proposalEntity.actualInteger.value);
    }

    public void DestroyListeners()
    {
        proposalEntity.RemoveProposalAnyActualIntegerListener(this);
    }

    public void OnAnyActualInteger(ProposalEntity entity, int value)
    {
        // The any-listener is called for actualInteger changes on every proposal entity, so
        // changes on other entities are ignored here.
        if (!entity.Equals(proposalEntity))
        {
            return;
        }

        var chestStarsRequired = Data.Pursuit.chestStarsRequired;
        bool showReward = value >= chestStarsRequired;
        // Both conditions must hold: with 10 stars required, a value of 12 still shows the default
        // root while TimeRemaining exists.
        showReward &= !entity.hasTimeRemaining;

        defaultRoot.SetActive(!showReward);
        rewardRoot.SetActive(showReward);
    }

    public void OnTimeValidationStatus(ProposalEntity entity, TimeValidationStatus status)
    {
        entity.isTimeValidationRequested = false;
        entity.RemoveProposalTimeValidationStatusListener(this);
        entity.RemoveProposalTimeValidationRequestedRemovedListener(this);
        entity.RemoveTimeValidationStatus();

        if (status == TimeValidationStatus.Success)
        {
            if (!entity.hasTimeRemaining)
            {
                Services.sharedInstance.RewardService.AddRewardsFromChest(Data.Pursuit.pursuitChestGiverId, ChestPlacementType.Pursuit);
                // Resetting actualInteger also raises the any-listener above, which switches the
                // view back to the default root.
                entity.ReplaceActualInteger(0);
                entity.ReplaceInteger(0);
                entity.ReplaceTimeRemaining(Data.Pursuit.chestCooldownSeconds);
                entity.isPersisted = false;
            }
        }
        else
        {
            internetService.ShowNoInternetPopup();
        }
    }

    /// <summary>
    /// If the request flag is removed without a status arriving, both subscriptions are dropped so
    /// the claim can be retried.
    /// </summary>
    public void OnTimeValidationRequestedRemoved(ProposalEntity entity)
    {
        entity.RemoveProposalTimeValidationRequestedRemovedListener(this);
        entity.RemoveProposalTimeValidationStatusListener(this);
    }

    public void ClaimReward()
    {
        // Starts a claim only when no validation is pending, no cooldown is running and enough
        // stars are collected; otherwise the call does nothing.
        if (!proposalEntity.hasProposalTimeValidationStatusListener && !proposalEntity.hasTimeRemaining && proposalEntity.actualInteger.value >= Data.Pursuit.chestStarsRequired)
        {
            proposalEntity.isTimeValidationRequested = true;
            proposalEntity.AddProposalTimeValidationStatusListener(this);
            proposalEntity.AddProposalTimeValidationRequestedRemovedListener(this);
        }
    }
}
