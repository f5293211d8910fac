/*
 * Notifies a proposal entity's listeners once its TimeRemaining component has been removed. No
 * value is passed because the component is gone by the time Execute runs.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ProposalTimeRemainingRemovedEventSystem : ReactiveSystem<ProposalEntity> {

    readonly List<IProposalTimeRemainingRemovedListener> _listenerBuffer;

    public ProposalTimeRemainingRemovedEventSystem(Contexts contexts) : base(contexts.proposal) {
        _listenerBuffer = new List<IProposalTimeRemainingRemovedListener>();
    }

    protected override ICollector<ProposalEntity> GetTrigger(IContext<ProposalEntity> context) {
        return context.CreateCollector(ProposalMatcher.TimeRemaining.Removed());
    }

    protected override bool Filter(ProposalEntity entity) {
        // Skips entities that regained the component before this system executed, so a remove
        // followed by an add doesn't report a removal.
        return !entity.hasTimeRemaining && entity.hasProposalTimeRemainingRemovedListener;
    }

    protected override void Execute(List<ProposalEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.proposalTimeRemainingRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemainingRemoved(e);
            }
        }
    }
}
