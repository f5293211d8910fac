/// <summary>
/// Calls the listeners attached to a league entity when that same entity gets a BorderValue
/// component, passing the component's value. Filter lets through only entities that still have
/// BorderValue and also hold a BorderValueListener, so there is always a listener list to read.
/// </summary>
public sealed class BorderValueEventSystem : Entitas.ReactiveSystem<LeagueEntity> {

    readonly System.Collections.Generic.List<IBorderValueListener> _listenerBuffer;

    public BorderValueEventSystem(Contexts contexts) : base(contexts.league) {
        _listenerBuffer = new System.Collections.Generic.List<IBorderValueListener>();
    }

    protected override Entitas.ICollector<LeagueEntity> GetTrigger(Entitas.IContext<LeagueEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<LeagueEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<LeagueEntity>(LeagueMatcher.BorderValue));
    }

    protected override bool Filter(LeagueEntity entity) {
        return entity.hasBorderValue && entity.hasBorderValueListener;
    }

    protected override void Execute(System.Collections.Generic.List<LeagueEntity> entities) {
        foreach (var e in entities) {
            var component = e.borderValue;
            _listenerBuffer.Clear();
            // Copying shields this loop from callbacks that change the entity's own listener list.
            _listenerBuffer.AddRange(e.borderValueListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnBorderValue(e, component.value);
            }
        }
    }
}
