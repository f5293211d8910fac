/*
 * Reports to a proposal entity's listeners that its TimeValidationRequested flag was cleared. It
 * reacts to the flag's removal and passes only the entity to each callback.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ProposalTimeValidationRequestedRemovedEventSystem : ReactiveSystem<ProposalEntity> {

    readonly List<IProposalTimeValidationRequestedRemovedListener> _listenerBuffer;

    public ProposalTimeValidationRequestedRemovedEventSystem(Contexts contexts) : base(contexts.proposal) {
        _listenerBuffer = new List<IProposalTimeValidationRequestedRemovedListener>();
    }

    protected override ICollector<ProposalEntity> GetTrigger(IContext<ProposalEntity> context) {
        return context.CreateCollector(ProposalMatcher.TimeValidationRequested.Removed());
    }

    protected override bool Filter(ProposalEntity entity) {
        // Requires the flag to still be absent, so an entity flagged again before this system ran
        // gets no removal call.
        return !entity.isTimeValidationRequested && entity.hasProposalTimeValidationRequestedRemovedListener;
    }

    protected override void Execute(List<ProposalEntity> entities) {
        foreach (var e in entities) {
            // The buffer is shared across entities, hence cleared each time.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.proposalTimeValidationRequestedRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeValidationRequestedRemoved(e);
            }
        }
    }
}
