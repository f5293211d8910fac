/*
 * Sends a proposal entity's TimeRemaining value to that entity's listeners whenever the component
 * is added. In Entitas a replace also fires the group's added event, so each update reaches the
 * listeners.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ProposalTimeRemainingEventSystem : ReactiveSystem<ProposalEntity> {

    readonly List<IProposalTimeRemainingListener> _listenerBuffer;

    public ProposalTimeRemainingEventSystem(Contexts contexts) : base(contexts.proposal) {
        _listenerBuffer = new List<IProposalTimeRemainingListener>();
    }

    protected override ICollector<ProposalEntity> GetTrigger(IContext<ProposalEntity> context) {
        return context.CreateCollector(ProposalMatcher.TimeRemaining.Added());
    }

    protected override bool Filter(ProposalEntity entity) {
        // Entities that lost the component or their listener component after collection are
        // dropped here.
        return entity.hasTimeRemaining && entity.hasProposalTimeRemainingListener;
    }

    protected override void Execute(List<ProposalEntity> entities) {
        foreach (var e in entities) {
            var component = e.timeRemaining;
            // The buffer is shared across entities, so it is emptied before each fill.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.proposalTimeRemainingListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemaining(e, component.value);
            }
        }
    }
}
