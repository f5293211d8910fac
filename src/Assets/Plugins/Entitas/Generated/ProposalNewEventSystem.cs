/*
 * Calls the listeners stored on a proposal entity when its New flag is set, passing only the
 * entity because the flag carries no value.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ProposalNewEventSystem : ReactiveSystem<ProposalEntity> {

    readonly List<IProposalNewListener> _listenerBuffer;

    public ProposalNewEventSystem(Contexts contexts) : base(contexts.proposal) {
        _listenerBuffer = new List<IProposalNewListener>();
    }

    protected override ICollector<ProposalEntity> GetTrigger(IContext<ProposalEntity> context) {
        return context.CreateCollector(ProposalMatcher.New.Added());
    }

    protected override bool Filter(ProposalEntity entity) {
        // The flag could be cleared between collection and execution, so both conditions are
        // checked here.
        return entity.isNew && entity.hasProposalNewListener;
    }

    protected override void Execute(List<ProposalEntity> entities) {
        foreach (var e in entities) {
            // Cleared per entity so listeners from the previous entity are not called again.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.proposalNewListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnNew(e);
            }
        }
    }
}
