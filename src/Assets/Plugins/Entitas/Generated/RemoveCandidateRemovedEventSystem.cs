/*
 * Notifies a card entity's listeners once its RemoveCandidate flag has been cleared, with the
 * entity as the sole argument.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class RemoveCandidateRemovedEventSystem : ReactiveSystem<CardEntity> {

    readonly List<IRemoveCandidateRemovedListener> _listenerBuffer;

    public RemoveCandidateRemovedEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<IRemoveCandidateRemovedListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.RemoveCandidate.Removed());
    }

    protected override bool Filter(CardEntity entity) {
        // A card flagged again before execution is skipped, so a clear followed by a set between
        // two runs yields no call.
        return !entity.isRemoveCandidate && entity.hasRemoveCandidateRemovedListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Taken per entity from that entity's own listener component.
            _listenerBuffer.AddRange(e.removeCandidateRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnRemoveCandidateRemoved(e);
            }
        }
    }
}
