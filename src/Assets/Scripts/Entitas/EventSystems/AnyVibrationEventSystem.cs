/// <summary>
/// Broadcasts each meta entity that gets a Vibration component to the listeners of all entities in
/// the AnyVibrationListener group, passing the component's isSelected field. Added events are
/// collected between runs, Filter skips entities that lost the component again, and Execute calls
/// every listener once per remaining entity.
/// </summary>
public sealed class AnyVibrationEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly Entitas.IGroup<MetaEntity> _listeners;
    readonly System.Collections.Generic.List<MetaEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyVibrationListener> _listenerBuffer;

    public AnyVibrationEventSystem(Contexts contexts) : base(contexts.meta) {
        _listeners = contexts.meta.GetGroup(MetaMatcher.AnyVibrationListener);
        _entityBuffer = new System.Collections.Generic.List<MetaEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyVibrationListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MetaEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<MetaEntity>(MetaMatcher.Vibration));
    }

    protected override bool Filter(MetaEntity entity) {
        return entity.hasVibration;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            var component = e.vibration;
            // The listener group is reloaded into the reused buffer for each changed entity, so
            // the buffer holds only the latest group contents.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyVibrationListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyVibration(e, component.isSelected);
                }
            }
        }
    }
}
