/// <summary>
/// Two reactive systems on the league context notify per-entity listeners when the Parent or
/// LeagueValue component is added. Each collects entities on the add, and at execution keeps only
/// those that still hold the component and a listener component. It then copies that entity's
/// listeners into a reused buffer and calls them with the component's fields: the parent value and
/// worldPositionStays flag, or the actual and range values.
/// </summary>
public sealed class LeagueParentEventSystem : Entitas.ReactiveSystem<LeagueEntity> {

    readonly System.Collections.Generic.List<ILeagueParentListener> _listenerBuffer;

    public LeagueParentEventSystem(Contexts contexts) : base(contexts.league) {
        _listenerBuffer = new System.Collections.Generic.List<ILeagueParentListener>();
    }

    protected override Entitas.ICollector<LeagueEntity> GetTrigger(Entitas.IContext<LeagueEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(LeagueMatcher.Parent)
        );
    }

    protected override bool Filter(LeagueEntity entity) {
        return entity.hasParent && entity.hasLeagueParentListener;
    }

    protected override void Execute(System.Collections.Generic.List<LeagueEntity> entities) {
        foreach (var e in entities) {
            // Both fields come from one component reference, so every listener of this entity sees
            // the same pair.
            var component = e.parent;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.leagueParentListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnParent(e, component.value, component.worldPositionStays);
            }
        }
    }
}
public sealed class LeagueValueEventSystem : Entitas.ReactiveSystem<LeagueEntity> {

    readonly System.Collections.Generic.List<ILeagueValueListener> _listenerBuffer;

    public LeagueValueEventSystem(Contexts contexts) : base(contexts.league) {
        _listenerBuffer = new System.Collections.Generic.List<ILeagueValueListener>();
    }

    protected override Entitas.ICollector<LeagueEntity> GetTrigger(Entitas.IContext<LeagueEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(LeagueMatcher.LeagueValue)
        );
    }

    protected override bool Filter(LeagueEntity entity) {
        return entity.hasLeagueValue && entity.hasLeagueValueListener;
    }

    protected override void Execute(System.Collections.Generic.List<LeagueEntity> entities) {
        foreach (var e in entities) {
            var component = e.leagueValue;
            _listenerBuffer.Clear();
            // Cleared and refilled per entity. Callbacks that change the listener collection do
            // not affect this pass.
            _listenerBuffer.AddRange(e.leagueValueListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLeagueValue(e, component.actual, component.range);
            }
        }
    }
}
