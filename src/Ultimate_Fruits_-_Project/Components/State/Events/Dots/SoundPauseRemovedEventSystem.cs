/*
 * When the SoundPause flag is removed from a sound entity, each pause-removed listener on that
 * entity is called with it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundPauseRemovedEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundPauseRemovedListener> _listenerBuffer;

    public SoundPauseRemovedEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundPauseRemovedListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.SoundPause.Removed());
    }

    protected override bool Filter(SoundEntity entity) {
        // A sound paused again before this system runs still has the flag and is skipped, as is
        // one without these listeners.
        return !entity.isSoundPause && entity.hasSoundPauseRemovedListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Copied so a listener that unsubscribes during its callback does not alter the
            // collection being looped over.
            _listenerBuffer.AddRange(e.soundPauseRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSoundPauseRemoved(e);
            }
        }
    }
}
