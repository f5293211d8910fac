/*
 * Notifies listeners attached to a proposal entity itself when that entity gains an Integer
 * component. Collected entities are filtered to those still holding both the integer and a
 * listener component, and each listener receives the entity and its integer value.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ProposalIntegerEventSystem : ReactiveSystem<ProposalEntity> {

    readonly List<IProposalIntegerListener> _listenerBuffer;

    public ProposalIntegerEventSystem(Contexts contexts) : base(contexts.proposal) {
        _listenerBuffer = new List<IProposalIntegerListener>();
    }

    protected override ICollector<ProposalEntity> GetTrigger(IContext<ProposalEntity> context) {
        return context.CreateCollector(ProposalMatcher.Integer.Added());
    }

    protected override bool Filter(ProposalEntity entity) {
        // Rechecked at run time, since the integer may have been removed again after the entity
        // was collected.
        return entity.hasInteger && entity.hasProposalIntegerListener;
    }

    protected override void Execute(List<ProposalEntity> entities) {
        foreach (var e in entities) {
            var component = e.integer;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.proposalIntegerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnInteger(e, component.value);
            }
        }
    }
}
