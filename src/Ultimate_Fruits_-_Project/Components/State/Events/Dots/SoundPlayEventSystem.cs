/*
 * Calls the play listeners on a sound entity when it gains the SoundPlay flag, passing only the
 * entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundPlayEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundPlayListener> _listenerBuffer;

    public SoundPlayEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundPlayListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.SoundPlay.Added());
    }

    protected override bool Filter(SoundEntity entity) {
        // The flag and the listener component must both still be present when the system runs.
        return entity.isSoundPlay && entity.hasSoundPlayListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The buffer is cleared and refilled per entity, so only this sound's listeners are
            // called.
            _listenerBuffer.AddRange(e.soundPlayListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSoundPlay(e);
            }
        }
    }
}
