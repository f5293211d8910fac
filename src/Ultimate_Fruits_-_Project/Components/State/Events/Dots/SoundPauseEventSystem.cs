/*
 * When a sound entity is flagged SoundPause, each pause listener stored on that entity is called
 * with it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundPauseEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundPauseListener> _listenerBuffer;

    public SoundPauseEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundPauseListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.SoundPause.Added());
    }

    protected override bool Filter(SoundEntity entity) {
        // Entities whose pause flag or listener component disappeared after collection get no
        // call.
        return entity.isSoundPause && entity.hasSoundPauseListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The shared buffer is refilled per entity, so callbacks can change the listener list
            // during the loop.
            _listenerBuffer.AddRange(e.soundPauseListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSoundPause(e);
            }
        }
    }
}
