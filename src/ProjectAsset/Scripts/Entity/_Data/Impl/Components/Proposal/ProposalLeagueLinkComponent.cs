/*
 * Holds the LeagueLink that PursuitStarsProposalSystem attaches when rank data provides one.
 */
using Entitas;

[Proposal]
public sealed class ProposalLeagueLinkComponent : IComponent {
    public LeagueLink value;
}
