/*
 * Passes a proposal entity's TimeValidationStatus value to the listeners on that same entity each
 * time the status component is added or replaced. The value is read at execution time, so
 * listeners see the current status rather than the one present at the moment of change.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ProposalTimeValidationStatusEventSystem : ReactiveSystem<ProposalEntity> {

    readonly List<IProposalTimeValidationStatusListener> _listenerBuffer;

    public ProposalTimeValidationStatusEventSystem(Contexts contexts) : base(contexts.proposal) {
        _listenerBuffer = new List<IProposalTimeValidationStatusListener>();
    }

    protected override ICollector<ProposalEntity> GetTrigger(IContext<ProposalEntity> context) {
        return context.CreateCollector(ProposalMatcher.TimeValidationStatus.Added());
    }

    protected override bool Filter(ProposalEntity entity) {
        // Both components are checked again because either may have been removed after collection.
        return entity.hasTimeValidationStatus && entity.hasProposalTimeValidationStatusListener;
    }

    protected override void Execute(List<ProposalEntity> entities) {
        foreach (var e in entities) {
            var component = e.timeValidationStatus;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.proposalTimeValidationStatusListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeValidationStatus(e, component.value);
            }
        }
    }
}
