/// <summary>
/// Notifies the listeners stored on a league entity itself whenever that entity gets a BorderLevel
/// component, passing the component's level. No listener group is used: Filter requires the entity
/// to carry both BorderLevel and its own BorderLevelListener, so entities without listeners are
/// ignored.
/// </summary>
public sealed class BorderLevelEventSystem : Entitas.ReactiveSystem<LeagueEntity> {

    readonly System.Collections.Generic.List<IBorderLevelListener> _listenerBuffer;

    public BorderLevelEventSystem(Contexts contexts) : base(contexts.league) {
        _listenerBuffer = new System.Collections.Generic.List<IBorderLevelListener>();
    }

    protected override Entitas.ICollector<LeagueEntity> GetTrigger(Entitas.IContext<LeagueEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<LeagueEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<LeagueEntity>(LeagueMatcher.BorderLevel));
    }

    protected override bool Filter(LeagueEntity entity) {
        return entity.hasBorderLevel && entity.hasBorderLevelListener;
    }

    protected override void Execute(System.Collections.Generic.List<LeagueEntity> entities) {
        foreach (var e in entities) {
            var component = e.borderLevel;
            // Cleared per entity because the buffer is reused across the whole batch.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.borderLevelListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnBorderLevel(e, component.level);
            }
        }
    }
}
