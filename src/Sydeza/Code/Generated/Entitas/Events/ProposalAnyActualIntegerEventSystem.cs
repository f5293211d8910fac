/// <summary>
/// Broadcasts ActualInteger changes across the proposal context. Each time any proposal entity
/// gains or replaces ActualInteger, every listener held by any entity with
/// ProposalAnyActualIntegerListener is called with the changed entity and its value. The listener
/// group is built once in the constructor, and two buffers are kept as fields and reused across
/// runs.
/// </summary>
public sealed class ProposalAnyActualIntegerEventSystem : Entitas.ReactiveSystem<ProposalEntity> {
    private readonly Entitas.IGroup<ProposalEntity> _listeners;
    private readonly System.Collections.Generic.List<ProposalEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IProposalAnyActualIntegerListener> _listenerBuffer;
    public ProposalAnyActualIntegerEventSystem(Contexts contexts) : base(contexts.proposal) {
        // The context keeps this group updated, so entities that start listening later are
        // included on the next run.
        _listeners = contexts.proposal.GetGroup(ProposalMatcher.ProposalAnyActualIntegerListener);
        _entityBuffer = new System.Collections.Generic.List<ProposalEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IProposalAnyActualIntegerListener>();
    }
    protected override Entitas.ICollector<ProposalEntity> GetTrigger(Entitas.IContext<ProposalEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<ProposalEntity>(context, new Entitas.TriggerOnEvent<ProposalEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<ProposalEntity>(ProposalMatcher.ActualInteger)});
    }
    protected override bool Filter(ProposalEntity entity) {
        // Listener presence isn't checked on the changed entity, because listeners are found
        // through the group. If the changed entity is itself a listener, it receives its own
        // notification.
        return entity.hasActualInteger;
    }
    protected override void Execute(System.Collections.Generic.List<ProposalEntity> entities) {
        foreach (ProposalEntity e in entities) {
            ActualIntegerComponent component = e.actualInteger;
            // For one changed entity and 2 listener entities, this loop runs twice, each time
            // clearing the listener buffer and calling that listener entity's listeners.
            foreach (ProposalEntity listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.proposalAnyActualIntegerListener.value);
                foreach (IProposalAnyActualIntegerListener listener in _listenerBuffer) {
                    listener.OnAnyActualInteger(e, component.value);
                }
            }
        }
    }
}
