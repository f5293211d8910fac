/*
 * Forwards a sound entity's SoundPitch value to the pitch listeners stored on that entity when the
 * SoundPitch component is added.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundPitchEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundPitchListener> _listenerBuffer;

    public SoundPitchEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundPitchListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.SoundPitch.Added());
    }

    protected override bool Filter(SoundEntity entity) {
        // Skipped if SoundPitch or the listener component was removed after the entity was
        // collected.
        return entity.hasSoundPitch && entity.hasSoundPitchListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            // The value is read when the system runs, so every listener for this entity receives
            // the pitch current at that point.
            var component = e.soundPitch;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.soundPitchListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSoundPitch(e, component.value);
            }
        }
    }
}
