/*
 * Passes a card's ActiveInScroll index to the listeners on that card when the component is added.
 * Filter requires that the card still holds ActiveInScroll and its own listener component; the
 * index is read at Execute, so the latest value is sent.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CardActiveInScrollEventSystem : ReactiveSystem<CardEntity> {

    readonly List<ICardActiveInScrollListener> _listenerBuffer;

    public CardActiveInScrollEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<ICardActiveInScrollListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.ActiveInScroll.Added());
    }

    protected override bool Filter(CardEntity entity) {
        return entity.hasActiveInScroll && entity.hasCardActiveInScrollListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            var component = e.activeInScroll;
            _listenerBuffer.Clear();
            // Listeners are copied so callbacks editing the list do not break the loop.
            _listenerBuffer.AddRange(e.cardActiveInScrollListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActiveInScroll(e, component.index);
            }
        }
    }
}
