/*
 * Forwards Parent component additions on proposal entities to the listeners attached to those
 * entities, handing over both the parent value and the worldPositionStays setting read from the
 * same component.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ProposalParentEventSystem : ReactiveSystem<ProposalEntity> {

    readonly List<IProposalParentListener> _listenerBuffer;

    public ProposalParentEventSystem(Contexts contexts) : base(contexts.proposal) {
        _listenerBuffer = new List<IProposalParentListener>();
    }

    protected override ICollector<ProposalEntity> GetTrigger(IContext<ProposalEntity> context) {
        return context.CreateCollector(ProposalMatcher.Parent.Added());
    }

    protected override bool Filter(ProposalEntity entity) {
        return entity.hasParent && entity.hasProposalParentListener;
    }

    protected override void Execute(List<ProposalEntity> entities) {
        foreach (var e in entities) {
            // Read once, so every listener in the loop receives the same two fields.
            var component = e.parent;
            _listenerBuffer.Clear();
            // Snapshot of the listener list, so callbacks that change it affect only later events.
            _listenerBuffer.AddRange(e.proposalParentListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnParent(e, component.value, component.worldPositionStays);
            }
        }
    }
}
