/// <summary>
/// Broadcasts each time the RocketFlame flag is set on an ability entity to all any-listeners. The
/// collector queues flag additions, Filter keeps entities still flagged, and Execute calls every
/// listener on every AnyRocketFlameListener entity with the flagged entity alone.
/// </summary>
public sealed class AnyRocketFlameEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    readonly Entitas.IGroup<AbilityEntity> _listeners;
    readonly System.Collections.Generic.List<AbilityEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyRocketFlameListener> _listenerBuffer;

    public AnyRocketFlameEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyRocketFlameListener);
        _entityBuffer = new System.Collections.Generic.List<AbilityEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyRocketFlameListener>();
    }

    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(AbilityMatcher.RocketFlame));
    }

    protected override bool Filter(AbilityEntity entity) {
        // The flag is tested at execution time because it may have been cleared after collection.
        return entity.isRocketFlame;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are copied before they are invoked, so a callback may remove itself or
                // others without disturbing the iteration.
                _listenerBuffer.AddRange(listenerEntity.anyRocketFlameListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRocketFlame(e);
                }
            }
        }
    }
}
