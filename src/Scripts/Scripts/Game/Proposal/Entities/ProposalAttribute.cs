/// <summary>
/// Marks components as belonging to the Entitas context named Proposal.
/// </summary>
public sealed class ProposalAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
    public ProposalAttribute() : base("Proposal") {}
}
