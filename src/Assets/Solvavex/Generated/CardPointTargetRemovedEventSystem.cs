using System.Collections.Generic;
using Entitas;

public sealed class CardPointTargetRemovedEventSystem : ReactiveSystem<CardEntity> {

    private readonly List<ICardPointTargetRemovedListener> _listenerBuffer;

    public CardPointTargetRemovedEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<ICardPointTargetRemovedListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.PointTarget.Removed());
    }

    protected override bool Filter(CardEntity entity) {
        // Entities that got PointTarget back, or lost their removal-listener component, before
        // Execute are filtered out, so Execute can read the listener component without a check.
        return !entity.hasPointTarget && entity.hasCardPointTargetRemovedListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cardPointTargetRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPointTargetRemoved(e);
            }
        }
    }
}
