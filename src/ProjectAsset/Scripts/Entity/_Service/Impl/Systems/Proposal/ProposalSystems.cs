/// <summary>
/// Runs proposal countdown before pursuit-stars proposal persistence each frame.
/// </summary>
public class ProposalSystems : Feature {
    public ProposalSystems(Contexts contexts, Services services) {
        Add(new ProposalReduceTimeSystem(contexts, services));
        Add(new PursuitStarsProposalSystem(contexts, services));
    }
}
