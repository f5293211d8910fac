/// <summary>
/// Reports each stats entity that gets a Users component to the listeners of all entities in the
/// AnyUsersListener group, passing the component's value. Filter skips entities whose component was
/// removed again before the run, and Execute fans each remaining entity out to every listener.
/// </summary>
public sealed class AnyUsersEventSystem : Entitas.ReactiveSystem<StatsEntity> {

    readonly Entitas.IGroup<StatsEntity> _listeners;
    readonly System.Collections.Generic.List<StatsEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyUsersListener> _listenerBuffer;

    public AnyUsersEventSystem(Contexts contexts) : base(contexts.stats) {
        _listeners = contexts.stats.GetGroup(StatsMatcher.AnyUsersListener);
        _entityBuffer = new System.Collections.Generic.List<StatsEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyUsersListener>();
    }

    protected override Entitas.ICollector<StatsEntity> GetTrigger(Entitas.IContext<StatsEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<StatsEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<StatsEntity>(StatsMatcher.Users));
    }

    protected override bool Filter(StatsEntity entity) {
        return entity.hasUsers;
    }

    protected override void Execute(System.Collections.Generic.List<StatsEntity> entities) {
        foreach (var e in entities) {
            // Fetched once per changed entity and shared by all the calls below, so each listener
            // gets the same value for that entity.
            var component = e.users;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyUsersListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyUsers(e, component.value);
                }
            }
        }
    }
}
