/*
 * When the SoundLooping flag is removed from a sound entity, each of that entity's looping-removed
 * listeners is called with it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundLoopingRemovedEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundLoopingRemovedListener> _listenerBuffer;

    public SoundLoopingRemovedEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundLoopingRemovedListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.SoundLooping.Removed());
    }

    protected override bool Filter(SoundEntity entity) {
        // If the flag was set again before execution, the entity is skipped and no removal is
        // reported; entities without these listeners are skipped as well.
        return !entity.isSoundLooping && entity.hasSoundLoopingRemovedListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Copied into the reused buffer so callbacks can edit the listener list safely during
            // the loop.
            _listenerBuffer.AddRange(e.soundLoopingRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSoundLoopingRemoved(e);
            }
        }
    }
}
