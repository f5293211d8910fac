/*
 * When a sound entity gets the SoundStop flag, each stop listener stored on that entity is called
 * with it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundStopEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundStopListener> _listenerBuffer;

    public SoundStopEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundStopListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.SoundStop.Added());
    }

    protected override bool Filter(SoundEntity entity) {
        // Entities whose stop flag or listener component was removed before the system ran produce
        // no call.
        return entity.isSoundStop && entity.hasSoundStopListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Copied into the shared buffer, so a callback that changes the listener list cannot
            // disturb this iteration.
            _listenerBuffer.AddRange(e.soundStopListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSoundStop(e);
            }
        }
    }
}
