using System.Collections.Generic;
using Entitas;

public sealed class CarPlayerEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarPlayerListener> _listenerBuffer;

    public CarPlayerEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarPlayerListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Player.Added());
    }

    protected override bool Filter(CarEntity entity) {
        // isPlayer is tested instead of a has-check because Player is a flag. An entity whose flag
        // was unset before Execute is dropped.
        return entity.isPlayer && entity.hasCarPlayerListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carPlayerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPlayer(e);
            }
        }
    }
}
