/// <summary>
/// Notifies IAnyShieldRemovedListener subscribers on car entities whenever a car entity loses its
/// Shield component. Removal triggers collection, and Filter discards entities that hold Shield
/// again by Execute time, so listeners hear only about shields that are still gone. Each listener
/// receives just the car entity, since the removed component's value is no longer present on it.
/// </summary>
public sealed class AnyShieldRemovedEventSystem : Entitas.ReactiveSystem<CarEntity> {

    readonly Entitas.IGroup<CarEntity> _listeners;
    readonly System.Collections.Generic.List<CarEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyShieldRemovedListener> _listenerBuffer;

    public AnyShieldRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listeners = contexts.car.GetGroup(CarMatcher.AnyShieldRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<CarEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyShieldRemovedListener>();
    }

    protected override Entitas.ICollector<CarEntity> GetTrigger(Entitas.IContext<CarEntity> context) {
        // The trigger fires on removal of Shield, so adding or replacing it never reaches this
        // system.
        return Entitas.CollectorContextExtension.CreateCollector<CarEntity>(context, Entitas.TriggerOnEventMatcherExtension.Removed<CarEntity>(CarMatcher.Shield));
    }

    protected override bool Filter(CarEntity entity) {
        // Skips cars whose Shield was added back before this system ran.
        return !entity.hasShield;
    }

    protected override void Execute(System.Collections.Generic.List<CarEntity> entities) {
        foreach (var e in entities) {
            // Reuses _entityBuffer as a snapshot of the listener group for each collected car.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are invoked from this copy, so changes to the subscription list during
                // callbacks take effect on the next event.
                _listenerBuffer.AddRange(listenerEntity.anyShieldRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShieldRemoved(e);
                }
            }
        }
    }
}
