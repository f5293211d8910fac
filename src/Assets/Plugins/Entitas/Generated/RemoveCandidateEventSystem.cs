/*
 * Calls the listeners attached to a card entity when its RemoveCandidate flag is set, passing only
 * the card entity.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class RemoveCandidateEventSystem : ReactiveSystem<CardEntity> {

    readonly List<IRemoveCandidateListener> _listenerBuffer;

    public RemoveCandidateEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<IRemoveCandidateListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.RemoveCandidate.Added());
    }

    protected override bool Filter(CardEntity entity) {
        // Rechecked because the flag or the listener component may be gone by the time the
        // collected batch runs.
        return entity.isRemoveCandidate && entity.hasRemoveCandidateListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The buffer copy lets a callback edit the entity's listener list without changing the
            // list being iterated.
            _listenerBuffer.AddRange(e.removeCandidateListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnRemoveCandidate(e);
            }
        }
    }
}
