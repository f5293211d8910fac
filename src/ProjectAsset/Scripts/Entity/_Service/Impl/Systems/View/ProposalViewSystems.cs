/// <summary>
/// Feature containing only the proposal view teardown system.
/// </summary>
public sealed class ProposalViewSystems : Feature {
    public ProposalViewSystems(Contexts contexts, Services services) {
        Add(new ProposalViewTearDownSystem(contexts, services));
    }
}
