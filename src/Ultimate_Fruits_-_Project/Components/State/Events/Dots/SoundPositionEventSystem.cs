/*
 * Sends a sound entity's Position value to the position listeners stored on that entity when its
 * Position component is added.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundPositionEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundPositionListener> _listenerBuffer;

    public SoundPositionEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundPositionListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.Position.Added());
    }

    protected override bool Filter(SoundEntity entity) {
        // A sound that lost Position or its listener component after collection is skipped here.
        return entity.hasPosition && entity.hasSoundPositionListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            // Read at execution time, so each listener of this entity receives the same current
            // position value.
            var component = e.position;
            _listenerBuffer.Clear();
            // A snapshot of the listeners, so callbacks may subscribe or unsubscribe without
            // breaking the loop.
            _listenerBuffer.AddRange(e.soundPositionListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPosition(e, component.value);
            }
        }
    }
}
