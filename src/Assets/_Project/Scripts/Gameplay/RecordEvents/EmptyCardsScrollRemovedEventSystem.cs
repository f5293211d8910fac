/*
 * When the empty-cards-scroll flag is removed from a UI entity, its removal listeners are called
 * with the entity. This mirrors the event raised when the flag is set.
 */
using System.Collections.Generic;
using Entitas;

public sealed class EmptyCardsScrollRemovedEventSystem : ReactiveSystem<UiEntity> {
    readonly List<IEmptyCardsScrollRemovedListener> _listenerBuffer;

    public EmptyCardsScrollRemovedEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new List<IEmptyCardsScrollRemovedListener>();
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.EmptyCardsScroll.Removed());
    }

    protected override bool Filter(UiEntity entity) {
        // Requires the flag to still be absent, so a flag that is removed and set again before
        // Execute produces no removal call.
        return !entity.isEmptyCardsScroll && entity.hasEmptyCardsScrollRemovedListener;
    }

    protected override void Execute(List<UiEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.emptyCardsScrollRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnEmptyCardsScrollRemoved(e);
            }
        }
    }
}
