using System.Collections.Generic;
using Entitas;

public sealed class CardParentEventSystem : ReactiveSystem<CardEntity> {

    private readonly List<ICardParentListener> _listenerBuffer;

    public CardParentEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<ICardParentListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.Parent.Added());
    }

    protected override bool Filter(CardEntity entity) {
        return entity.hasParent && entity.hasCardParentListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            var component = e.parent;
            _listenerBuffer.Clear();
            // A fresh snapshot for each entity lets a listener modify this card's parent listeners
            // during OnParent without invalidating the loop.
            _listenerBuffer.AddRange(e.cardParentListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnParent(e, component.value, component.worldPositionStays);
            }
        }
    }
}
