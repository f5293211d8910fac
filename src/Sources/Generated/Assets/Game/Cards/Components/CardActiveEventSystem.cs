/*
 * Tells a card entity's own listeners that its Active flag was set. Filter rechecks the flag,
 * which may have been cleared between collection and Execute, and skips cards without an active
 * listener component.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CardActiveEventSystem : ReactiveSystem<CardEntity> {

    readonly List<ICardActiveListener> _listenerBuffer;

    public CardActiveEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<ICardActiveListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.Active.Added());
    }

    protected override bool Filter(CardEntity entity) {
        return entity.isActive && entity.hasCardActiveListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            // Copying lets a callback remove itself from the list without breaking this loop.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cardActiveListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActive(e);
            }
        }
    }
}
