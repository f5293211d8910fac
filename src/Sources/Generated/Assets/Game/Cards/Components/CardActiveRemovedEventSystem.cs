/*
 * Notifies a card's own listeners that its Active flag was cleared. Filter rejects cards whose
 * flag was set again before Execute and cards lacking the removal listener component, so each
 * remaining card triggers only the listeners it carries.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CardActiveRemovedEventSystem : ReactiveSystem<CardEntity> {

    readonly List<ICardActiveRemovedListener> _listenerBuffer;

    public CardActiveRemovedEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<ICardActiveRemovedListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.Active.Removed());
    }

    protected override bool Filter(CardEntity entity) {
        return !entity.isActive && entity.hasCardActiveRemovedListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            // Copying keeps the loop intact if a callback edits the list.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cardActiveRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActiveRemoved(e);
            }
        }
    }
}
