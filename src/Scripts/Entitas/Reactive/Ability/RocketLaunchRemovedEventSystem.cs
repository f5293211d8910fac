/*
 * Tells the listeners stored on an ability entity that its rocket-launch component was removed. An
 * entity collected on removal is passed on only if the component is still absent and the entity
 * carries its own removed-listener component.
 */
using Entitas;

public sealed class RocketLaunchRemovedEventSystem : ReactiveSystem<AbilityEntity> {

    readonly System.Collections.Generic.List<IRocketLaunchRemovedListener> _listenerBuffer;

    public RocketLaunchRemovedEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IRocketLaunchRemovedListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.RocketLaunch.Removed());
    }

    protected override bool Filter(AbilityEntity entity) {
        // If the component was added back before this system runs, the entity is skipped and no
        // removal is reported.
        return !entity.hasRocketLaunch && entity.hasRocketLaunchRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.rocketLaunchRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnRocketLaunchRemoved(e);
            }
        }
    }
}
