using System.Collections.Generic;
using Entitas;

public sealed class CardPositionEventSystem : ReactiveSystem<CardEntity> {

    private readonly List<ICardPositionListener> _listenerBuffer;

    public CardPositionEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<ICardPositionListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.Position.Added());
    }

    protected override bool Filter(CardEntity entity) {
        return entity.hasPosition && entity.hasCardPositionListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            var component = e.position;
            _listenerBuffer.Clear();
            // Copying the listeners first protects the loop if a callback adds or removes a
            // position listener on this card.
            _listenerBuffer.AddRange(e.cardPositionListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPosition(e, component.value);
            }
        }
    }
}
