/// <summary>
/// Calls the removal listeners on a proposal entity after its Active flag is cleared.
/// </summary>
public sealed class ProposalActiveRemovedEventSystem : Entitas.ReactiveSystem<ProposalEntity> {
    private readonly System.Collections.Generic.List<IProposalActiveRemovedListener> _listenerBuffer;
    public ProposalActiveRemovedEventSystem(Contexts contexts) : base(contexts.proposal) {
        _listenerBuffer = new System.Collections.Generic.List<IProposalActiveRemovedListener>();
    }
    protected override Entitas.ICollector<ProposalEntity> GetTrigger(Entitas.IContext<ProposalEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<ProposalEntity>(context, new Entitas.TriggerOnEvent<ProposalEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<ProposalEntity>(ProposalMatcher.Active)});
    }
    protected override bool Filter(ProposalEntity entity) {
        // The entity passes only if the flag is still off at run time, so a flag that was cleared
        // and then set again before Execute produces no call.
        return !entity.isActive && entity.hasProposalActiveRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<ProposalEntity> entities) {
        foreach (ProposalEntity e in entities) {
            _listenerBuffer.Clear();
            // Listeners are copied into the buffer so that callbacks which change the entity's
            // listener list do not disturb this loop.
            _listenerBuffer.AddRange(e.proposalActiveRemovedListener.value);
            foreach (IProposalActiveRemovedListener listener in _listenerBuffer) {
                listener.OnActiveRemoved(e);
            }
        }
    }
}
