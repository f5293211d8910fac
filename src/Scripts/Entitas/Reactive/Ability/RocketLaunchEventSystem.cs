/*
 * Tells the listeners stored on an ability entity that a rocket-launch component was added to that
 * same entity, and passes them its time value. The collector gathers entities on each add, Filter
 * checks them again, and Execute calls each listener once per entity.
 */
using Entitas;

public sealed class RocketLaunchEventSystem : ReactiveSystem<AbilityEntity> {

    readonly System.Collections.Generic.List<IRocketLaunchListener> _listenerBuffer;

    public RocketLaunchEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IRocketLaunchListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.RocketLaunch.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasRocketLaunch && entity.hasRocketLaunchListener;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            var component = e.rocketLaunch;
            // The buffer is reused, so clearing it first keeps the previous entity's listeners
            // from being called again. Looping over the copy keeps this loop unchanged if a
            // callback alters the listener collection.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.rocketLaunchListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnRocketLaunch(e, component.time);
            }
        }
    }
}
