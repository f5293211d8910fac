/*
 * When a sound entity loses SoundMuted, each listener in its muted-removed listener component is
 * called with the entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundMutedRemovedEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundMutedRemovedListener> _listenerBuffer;

    public SoundMutedRemovedEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundMutedRemovedListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.SoundMuted.Removed());
    }

    protected override bool Filter(SoundEntity entity) {
        // A sound muted again before this ran still carries the flag and is skipped, as is one
        // without these listeners.
        return !entity.isSoundMuted && entity.hasSoundMutedRemovedListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The listener snapshot lets a callback add or remove listeners without affecting this
            // loop.
            _listenerBuffer.AddRange(e.soundMutedRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSoundMutedRemoved(e);
            }
        }
    }
}
