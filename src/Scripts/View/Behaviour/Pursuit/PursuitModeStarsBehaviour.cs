/*
 * Shows pursuit star progress toward a chest as a slider and an "n/required" label, on top of
 * IntegerDynamicLabelBehaviour, with the pursuit stars proposal entity as the value entity. While
 * that entity has a time remaining, the bar shows the full sprite and a full count. When the
 * time-remaining component is removed, the display is redrawn from the current star count.
 */
using Entitas.Unity;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public sealed class PursuitModeStarsBehaviour : IntegerDynamicLabelBehaviour, IEventListener,
                                                IProposalAnyActualIntegerListener,
                                                IProposalTimeRemainingRemovedListener
{
    [SerializeField]
    private Slider bar;
    [SerializeField]
    private Sprite regularFill;
    [SerializeField]
    private Sprite fullFill;

    public override void CreateListeners(Entitas.IEntity entity)
    {
        base.CreateListeners(entity);
        
        // The value icon's GameObject becomes the entity's view, and DestroyListeners removes it
        // again.
        valueEntity.ReplaceView(new ViewDecorator(valueIcon.gameObject));

        if (valueEntity is ProposalEntity proposalEntity)
        {
            proposalEntity.AddProposalTimeRemainingRemovedListener(this);
        }
    }

    public override void DestroyListeners()
    {
        base.DestroyListeners();
        
        valueEntity.RemoveView();
        
        if (valueEntity is ProposalEntity proposalEntity)
        {
            proposalEntity.RemoveProposalTimeRemainingRemovedListener(this);
        }
    }

    public void OnTimeRemainingRemoved(ProposalEntity entity)
    {
        OnActualInteger(entity, entity.actualInteger.value);
    }

    protected override UiVfxType GetValueChangeVfxType()
    {
        return UiVfxType.PursuitStarNew;
    }

    protected override IIntegerDynamic GetValueEntity()
    {
        return Contexts.sharedInstance.proposal.pursuitStarsEntity;
    }

    protected override void OnActualInteger(IIntegerDynamic entity, int value)
    {
        var requiredStars = Data.Pursuit.chestStarsRequired;
        // Clamped to 0..required: with 10 required, a count of 13 shows 10/10 and -2 shows 0/10.
        var clampedValue = Mathf.Clamp(value, 0, requiredStars);

        var proposalEntity = Contexts.sharedInstance.proposal.pursuitStarsEntity;

        // Reads the context's pursuit stars entity, not the passed one; while its timer runs, 4
        // stars out of 10 still show 10/10.
        if (proposalEntity.hasTimeRemaining)
        {
            bar.fillRect.GetComponent<Image>().sprite = fullFill;
            clampedValue = requiredStars;
        }
        else
        {
            bar.fillRect.GetComponent<Image>().sprite = regularFill;
        }
        
        bar.maxValue = requiredStars;
        bar.value = clampedValue;
        
        valueLabel.text = $"{clampedValue:D}/{requiredStars:D}";
    }
}
