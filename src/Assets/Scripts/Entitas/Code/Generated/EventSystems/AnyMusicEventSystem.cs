/// <summary>
/// Announces each addition of Music on a meta entity to all registered any-listeners, not just
/// listeners on that entity. Entities collected on the add event are rechecked by Filter. Execute
/// passes each one, with its isSelected value, to every listener on every AnyMusicListener entity.
/// </summary>
public sealed class AnyMusicEventSystem : Entitas.ReactiveSystem<MetaEntity> {
    readonly Entitas.IGroup<MetaEntity> _listeners;
    readonly System.Collections.Generic.List<MetaEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyMusicListener> _listenerBuffer;

    public AnyMusicEventSystem(Contexts contexts) : base(contexts.meta) {
        _listeners = contexts.meta.GetGroup(MetaMatcher.AnyMusicListener);
        _entityBuffer = new System.Collections.Generic.List<MetaEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyMusicListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        // Only additions trigger, and removals are ignored.
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.Music));
    }

    protected override bool Filter(MetaEntity entity) {
        return entity.hasMusic;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            // The component is read once per changed entity, before its listeners run.
            var component = e.music;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // With two entities gaining Music and two listener entities holding one listener
                // each, this inner loop produces four OnAnyMusic calls.
                _listenerBuffer.AddRange(listenerEntity.anyMusicListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyMusic(e, component.isSelected);
                }
            }
        }
    }
}
