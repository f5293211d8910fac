/// <summary>
/// Broadcasts each addition of the Notification component on a meta entity to all any-listeners.
/// Entities gathered on the add event go through Filter. Execute then gives each one and its
/// isSelected value to every listener stored on every AnyNotificationListener entity, so one change
/// reaches all subscribers.
/// </summary>
public sealed class AnyNotificationEventSystem : Entitas.ReactiveSystem<MetaEntity> {
    readonly Entitas.IGroup<MetaEntity> _listeners;
    readonly System.Collections.Generic.List<MetaEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyNotificationListener> _listenerBuffer;

    public AnyNotificationEventSystem(Contexts contexts) : base(contexts.meta) {
        _listeners = contexts.meta.GetGroup(MetaMatcher.AnyNotificationListener);
        _entityBuffer = new System.Collections.Generic.List<MetaEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyNotificationListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.Notification));
    }

    protected override bool Filter(MetaEntity entity) {
        // This drops entities whose Notification was removed after the collector recorded them.
        return entity.hasNotification;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            var component = e.notification;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The list is copied into the buffer, which allows a listener to unsubscribe
                // during its own callback without breaking the iteration.
                _listenerBuffer.AddRange(listenerEntity.anyNotificationListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyNotification(e, component.isSelected);
                }
            }
        }
    }
}
