/*
 * Raises an event to a UI entity's own listeners when its empty-cards-scroll flag is set. The flag
 * carries no data, so listeners receive only the entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class EmptyCardsScrollEventSystem : ReactiveSystem<UiEntity> {
    readonly List<IEmptyCardsScrollListener> _listenerBuffer;

    public EmptyCardsScrollEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new List<IEmptyCardsScrollListener>();
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.EmptyCardsScroll.Added());
    }

    protected override bool Filter(UiEntity entity) {
        // The flag may be cleared again between the trigger and Execute; in that case no listener
        // is called.
        return entity.isEmptyCardsScroll && entity.hasEmptyCardsScrollListener;
    }

    protected override void Execute(List<UiEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.emptyCardsScrollListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnEmptyCardsScroll(e);
            }
        }
    }
}
