/*
 * When a sound entity loses its SoundDelay component, each SoundDelay removal listener on that
 * entity is called with the entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundDelayRemovedEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundDelayRemovedListener> _listenerBuffer;

    public SoundDelayRemovedEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundDelayRemovedListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.SoundDelay.Removed());
    }

    protected override bool Filter(SoundEntity entity) {
        // Entities that got SoundDelay back before execution, or that have no removal listeners,
        // produce no call.
        return !entity.hasSoundDelay && entity.hasSoundDelayRemovedListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Copied into the shared buffer so listeners may change the entity's listener list
            // from inside their callback.
            _listenerBuffer.AddRange(e.soundDelayRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSoundDelayRemoved(e);
            }
        }
    }
}
