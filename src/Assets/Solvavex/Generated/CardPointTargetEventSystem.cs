using System.Collections.Generic;
using Entitas;

public sealed class CardPointTargetEventSystem : ReactiveSystem<CardEntity> {

    private readonly List<ICardPointTargetListener> _listenerBuffer;

    public CardPointTargetEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<ICardPointTargetListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.PointTarget.Added());
    }

    protected override bool Filter(CardEntity entity) {
        return entity.hasPointTarget && entity.hasCardPointTargetListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            // The value is taken when Execute runs, so it reflects the component at that moment
            // rather than when the entity was collected.
            var component = e.pointTarget;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cardPointTargetListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPointTarget(e, component.value);
            }
        }
    }
}
