/*
 * Tells a card's own removal listeners that its ActiveInScroll component is gone. Filter drops
 * cards that got ActiveInScroll back before Execute and those without the removal listener
 * component, so a removal followed by a re-add in one cycle produces no call.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CardActiveInScrollRemovedEventSystem : ReactiveSystem<CardEntity> {

    readonly List<ICardActiveInScrollRemovedListener> _listenerBuffer;

    public CardActiveInScrollRemovedEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<ICardActiveInScrollRemovedListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.ActiveInScroll.Removed());
    }

    protected override bool Filter(CardEntity entity) {
        return !entity.hasActiveInScroll && entity.hasCardActiveInScrollRemovedListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cardActiveInScrollRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActiveInScrollRemoved(e);
            }
        }
    }
}
