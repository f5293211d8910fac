/*
 * When a sound entity loses its Handler component, each listener in its Handler removal listener
 * component is called with the entity alone.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundHandlerRemovedEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundHandlerRemovedListener> _listenerBuffer;

    public SoundHandlerRemovedEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundHandlerRemovedListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.Handler.Removed());
    }

    protected override bool Filter(SoundEntity entity) {
        // A sound whose Handler was added again before this system ran is skipped, as is one with
        // no removal listeners.
        return !entity.hasHandler && entity.hasSoundHandlerRemovedListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The buffer is shared across entities and cleared each time, so only this sound's
            // listeners are called.
            _listenerBuffer.AddRange(e.soundHandlerRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHandlerRemoved(e);
            }
        }
    }
}
