/// <summary>
/// Notifies all any-listeners in the proposal context when an entity receives the PursuitStars
/// flag. Collected entities are rechecked by Filter. Execute visits each one and calls every
/// listener on every AnyPursuitStarsListener entity, passing the entity alone because the flag has
/// no value.
/// </summary>
public sealed class AnyPursuitStarsEventSystem : Entitas.ReactiveSystem<ProposalEntity> {
    readonly Entitas.IGroup<ProposalEntity> _listeners;
    readonly System.Collections.Generic.List<ProposalEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyPursuitStarsListener> _listenerBuffer;

    public AnyPursuitStarsEventSystem(Contexts contexts) : base(contexts.proposal) {
        _listeners = contexts.proposal.GetGroup(ProposalMatcher.AnyPursuitStarsListener);
        _entityBuffer = new System.Collections.Generic.List<ProposalEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyPursuitStarsListener>();
    }

    protected override Entitas.ICollector<ProposalEntity> GetTrigger(Entitas.IContext<ProposalEntity> context) {
        // The collector only watches for the flag being added, so clearing it raises nothing here.
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(ProposalMatcher.PursuitStars));
    }

    protected override bool Filter(ProposalEntity entity) {
        return entity.isPursuitStars;
    }

    protected override void Execute(System.Collections.Generic.List<ProposalEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // The buffer is cleared before each listener entity's list is copied in, so
                // listeners from one listener entity never carry over to the next.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyPursuitStarsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyPursuitStars(e);
                }
            }
        }
    }
}
