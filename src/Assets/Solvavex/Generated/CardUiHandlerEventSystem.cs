using System.Collections.Generic;
using Entitas;

public sealed class CardUiHandlerEventSystem : ReactiveSystem<CardEntity> {

    private readonly List<ICardUiHandlerListener> _listenerBuffer;

    public CardUiHandlerEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<ICardUiHandlerListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.UiHandler.Added());
    }

    protected override bool Filter(CardEntity entity) {
        return entity.hasUiHandler && entity.hasCardUiHandlerListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            var component = e.uiHandler;
            _listenerBuffer.Clear();
            // The buffer is a field reused across entities, so it is cleared before each copy to
            // keep one card's listeners from reaching another.
            _listenerBuffer.AddRange(e.cardUiHandlerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnUiHandler(e, component.handler);
            }
        }
    }
}
