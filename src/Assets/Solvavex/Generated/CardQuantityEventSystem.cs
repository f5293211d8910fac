using System.Collections.Generic;
using Entitas;

public sealed class CardQuantityEventSystem : ReactiveSystem<CardEntity> {

    private readonly List<ICardQuantityListener> _listenerBuffer;

    public CardQuantityEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<ICardQuantityListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.Quantity.Added());
    }

    protected override bool Filter(CardEntity entity) {
        // Execute reads both the quantity and the listener component without checks, so entities
        // missing either after collection are excluded here.
        return entity.hasQuantity && entity.hasCardQuantityListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            var component = e.quantity;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cardQuantityListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnQuantity(e, component.value, component.maxValue);
            }
        }
    }
}
