/// <summary>
/// Sends each meta entity that gains a Sounds component to every any-listener, with the component's
/// isSelected value. Filter rechecks each entity, then every listener on every listener entity is
/// called for each one.
/// </summary>
public sealed class AnySoundsEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly Entitas.IGroup<MetaEntity> _listeners;
    readonly System.Collections.Generic.List<MetaEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnySoundsListener> _listenerBuffer;

    public AnySoundsEventSystem(Contexts contexts) : base(contexts.meta) {
        _listeners = contexts.meta.GetGroup(MetaMatcher.AnySoundsListener);
        _entityBuffer = new System.Collections.Generic.List<MetaEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnySoundsListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MetaEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<MetaEntity>(MetaMatcher.Sounds));
    }

    protected override bool Filter(MetaEntity entity) {
        return entity.hasSounds;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            // Captured once, so every listener receives the same isSelected for this entity.
            var component = e.sounds;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Each listener entity's list is copied into the reused buffer, so a callback can
                // remove its own listener mid-loop.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anySoundsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySounds(e, component.isSelected);
                }
            }
        }
    }
}
