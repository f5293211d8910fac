using System.Collections.Generic;
using Entitas;

public sealed class CardNewRemovedEventSystem : ReactiveSystem<CardEntity> {

    private readonly List<ICardNewRemovedListener> _listenerBuffer;

    public CardNewRemovedEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<ICardNewRemovedListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.New.Removed());
    }

    protected override bool Filter(CardEntity entity) {
        // If the New flag was set again before Execute, the entity is left out and no removal
        // callback fires.
        return !entity.isNew && entity.hasCardNewRemovedListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cardNewRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnNewRemoved(e);
            }
        }
    }
}
