/*
 * Notifies the listeners on a sound entity when its AbilityHandler component is removed; they
 * receive only the entity, because the removed data is no longer on it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundAbilityHandlerRemovedEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundAbilityHandlerRemovedListener> _listenerBuffer;

    public SoundAbilityHandlerRemovedEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundAbilityHandlerRemovedListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.AbilityHandler.Removed());
    }

    protected override bool Filter(SoundEntity entity) {
        // Entities that got AbilityHandler back before this ran, or that carry no removal
        // listeners, are skipped.
        return !entity.hasAbilityHandler && entity.hasSoundAbilityHandlerRemovedListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // A snapshot of the listeners, so a callback that unsubscribes itself does not break
            // the loop.
            _listenerBuffer.AddRange(e.soundAbilityHandlerRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnAbilityHandlerRemoved(e);
            }
        }
    }
}
