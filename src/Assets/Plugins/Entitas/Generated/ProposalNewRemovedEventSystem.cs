/*
 * Tells a proposal entity's own listeners that its New flag was cleared. The collector reacts to
 * removal, and only entities still lacking the flag and holding a removed-listener component reach
 * Execute.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ProposalNewRemovedEventSystem : ReactiveSystem<ProposalEntity> {

    readonly List<IProposalNewRemovedListener> _listenerBuffer;

    public ProposalNewRemovedEventSystem(Contexts contexts) : base(contexts.proposal) {
        _listenerBuffer = new List<IProposalNewRemovedListener>();
    }

    protected override ICollector<ProposalEntity> GetTrigger(IContext<ProposalEntity> context) {
        return context.CreateCollector(ProposalMatcher.New.Removed());
    }

    protected override bool Filter(ProposalEntity entity) {
        // Negated check: an entity whose flag was set again before this system ran is skipped.
        return !entity.isNew && entity.hasProposalNewRemovedListener;
    }

    protected override void Execute(List<ProposalEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.proposalNewRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnNewRemoved(e);
            }
        }
    }
}
