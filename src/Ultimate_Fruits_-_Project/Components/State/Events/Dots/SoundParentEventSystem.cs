/*
 * Passes a sound entity's Parent component to the listeners on that entity when Parent is added,
 * giving them the parent value and the worldPositionStays flag.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundParentEventSystem : ReactiveSystem<SoundEntity> {

    readonly List<ISoundParentListener> _listenerBuffer;

    public SoundParentEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new List<ISoundParentListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.Parent.Added());
    }

    protected override bool Filter(SoundEntity entity) {
        // Both the Parent component and the listener component are checked again at execution
        // time, since either may be gone by then.
        return entity.hasParent && entity.hasSoundParentListener;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var e in entities) {
            // Read when the system runs, so listeners receive the component's current values.
            var component = e.parent;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.soundParentListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnParent(e, component.value, component.worldPositionStays);
            }
        }
    }
}
