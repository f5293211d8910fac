/*
 * Tells the listeners stored on a sound entity that it was flagged SoundLooping, passing only the
 * entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundLoopingEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundLoopingListener> _listenerBuffer;

    public SoundLoopingEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundLoopingListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.SoundLooping.Added());
    }

    protected override bool Filter(SoundEntity entity) {
        // The flag and the listener component must both still be present when the system runs, not
        // only when the flag was added.
        return entity.isSoundLooping && entity.hasSoundLoopingListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // A snapshot, so listeners that unsubscribe while handling the event do not break the
            // iteration.
            _listenerBuffer.AddRange(e.soundLoopingListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSoundLooping(e);
            }
        }
    }
}
