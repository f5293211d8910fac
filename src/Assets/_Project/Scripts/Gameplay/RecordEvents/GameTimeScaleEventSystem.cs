/*
 * Passes a game entity's time scale value to the listeners stored on that entity whenever its
 * time-scale component is added or replaced.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameTimeScaleEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IGameTimeScaleListener> _listenerBuffer;

    public GameTimeScaleEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameTimeScaleListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TimeScale.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // An entity whose listener component is attached later misses earlier time-scale changes;
        // only changes made after that point reach it.
        return entity.hasTimeScale && entity.hasGameTimeScaleListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            TimeScaleComponent component = e.timeScale;
            _listenerBuffer.Clear();
            // The copy is taken per entity, so a listener may unsubscribe during OnTimeScale.
            _listenerBuffer.AddRange(e.gameTimeScaleListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeScale(e, component.value);
            }
        }
    }
}
