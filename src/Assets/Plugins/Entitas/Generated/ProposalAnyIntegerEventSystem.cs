/*
 * Broadcasts integer changes on proposal entities to every listener held by any entity in the
 * proposal context. Entities that gained an Integer component are collected and rechecked in
 * Filter. Each one's value then goes to all listeners on the listener-group entities, and the two
 * reused lists avoid allocating on each run.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ProposalAnyIntegerEventSystem : ReactiveSystem<ProposalEntity> {

    /// <summary>
    /// Entities carrying the any-integer listener component, which are separate from the entities
    /// whose integer changed.
    /// </summary>
    readonly IGroup<ProposalEntity> _listeners;
    readonly List<ProposalEntity> _entityBuffer;
    readonly List<IProposalAnyIntegerListener> _listenerBuffer;

    public ProposalAnyIntegerEventSystem(Contexts contexts) : base(contexts.proposal) {
        _listeners = contexts.proposal.GetGroup(ProposalMatcher.ProposalAnyIntegerListener);
        _entityBuffer = new List<ProposalEntity>();
        _listenerBuffer = new List<IProposalAnyIntegerListener>();
    }

    protected override ICollector<ProposalEntity> GetTrigger(IContext<ProposalEntity> context) {
        return context.CreateCollector(ProposalMatcher.Integer.Added());
    }

    protected override bool Filter(ProposalEntity entity) {
        return entity.hasInteger;
    }

    protected override void Execute(List<ProposalEntity> entities) {
        foreach (var e in entities) {
            var component = e.integer;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Copying into the buffer means a callback that edits the listener component's
                // list won't disturb this loop.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.proposalAnyIntegerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyInteger(e, component.value);
                }
            }
        }
    }
}
