/// <summary>
/// When a GroupSoundUpdate component is added to a sound entity, the entity's own listeners are
/// called with the component's type field. Filter drops entities that lost the component or have no
/// listener component by the time the system executes. Listeners are copied into a reused buffer
/// first, so callbacks may change the listener collection.
/// </summary>
public sealed class GroupSoundUpdateEventSystem : Entitas.ReactiveSystem<SoundEntity> {

    readonly System.Collections.Generic.List<IGroupSoundUpdateListener> _listenerBuffer;

    public GroupSoundUpdateEventSystem(Contexts contexts) : base(contexts.sound) {
        _listenerBuffer = new System.Collections.Generic.List<IGroupSoundUpdateListener>();
    }

    protected override Entitas.ICollector<SoundEntity> GetTrigger(Entitas.IContext<SoundEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(SoundMatcher.GroupSoundUpdate)
        );
    }

    protected override bool Filter(SoundEntity entity) {
        return entity.hasGroupSoundUpdate && entity.hasGroupSoundUpdateListener;
    }

    protected override void Execute(System.Collections.Generic.List<SoundEntity> entities) {
        foreach (var e in entities) {
            var component = e.groupSoundUpdate;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.groupSoundUpdateListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnGroupSoundUpdate(e, component.type);
            }
        }
    }
}
