/*
 * Calls the mute listeners stored on a sound entity when it gains the SoundMuted flag, with the
 * entity as the only argument.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundMutedEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundMutedListener> _listenerBuffer;

    public SoundMutedEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundMutedListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.SoundMuted.Added());
    }

    protected override bool Filter(SoundEntity entity) {
        // An entity unmuted, or stripped of its listeners, between collection and execution is
        // dropped here.
        return entity.isSoundMuted && entity.hasSoundMutedListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The buffer is cleared first so no listener from an earlier entity is called again.
            _listenerBuffer.AddRange(e.soundMutedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSoundMuted(e);
            }
        }
    }
}
