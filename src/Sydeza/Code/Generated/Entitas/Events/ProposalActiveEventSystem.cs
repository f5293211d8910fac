/// <summary>
/// Notifies the listeners on a proposal entity when its Active flag is set, passing only the
/// entity. Clearing the flag is handled by a separate removal system.
/// </summary>
public sealed class ProposalActiveEventSystem : Entitas.ReactiveSystem<ProposalEntity> {
    private readonly System.Collections.Generic.List<IProposalActiveListener> _listenerBuffer;
    public ProposalActiveEventSystem(Contexts contexts) : base(contexts.proposal) {
        _listenerBuffer = new System.Collections.Generic.List<IProposalActiveListener>();
    }
    protected override Entitas.ICollector<ProposalEntity> GetTrigger(Entitas.IContext<ProposalEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<ProposalEntity>(context, new Entitas.TriggerOnEvent<ProposalEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<ProposalEntity>(ProposalMatcher.Active)});
    }
    protected override bool Filter(ProposalEntity entity) {
        // Both the flag and the listener component are rechecked here, since the flag may have
        // been cleared after the entity was collected.
        return entity.isActive && entity.hasProposalActiveListener;
    }
    protected override void Execute(System.Collections.Generic.List<ProposalEntity> entities) {
        foreach (ProposalEntity e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.proposalActiveListener.value);
            foreach (IProposalActiveListener listener in _listenerBuffer) {
                listener.OnActive(e);
            }
        }
    }
}
