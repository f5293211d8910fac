/// <summary>
/// Entitas context for proposal entities, sized by the lookup's component count, with creation
/// indices from 0 and SafeAERC reference counting. It also exposes PursuitStars as a flag held by a
/// single entity.
/// </summary>
public sealed class ProposalContext : Entitas.Context<ProposalEntity> {

    public ProposalContext()
        : base(
            ProposalComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Proposal", ProposalComponentsLookup.componentNames, ProposalComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new ProposalEntity()
        ) {
    }

    /// <summary>
    /// GetSingleEntity returns null when none is flagged and throws if several are.
    /// </summary>
    public ProposalEntity pursuitStarsEntity { get { return GetGroup(ProposalMatcher.PursuitStars).GetSingleEntity(); } }

    /// <summary>
    /// Setting true creates a new entity only when none is flagged. Setting false destroys the
    /// flagged entity itself.
    /// </summary>
    public bool isPursuitStars {
        get { return pursuitStarsEntity != null; }
        set {
            var entity = pursuitStarsEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isPursuitStars = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
