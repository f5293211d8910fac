/*
 * Creates the single pursuit-stars proposal at startup from stored preferences and writes it back
 * whenever it is marked not persisted. Initialize restores the star count and, if a saved unlock
 * timestamp is still ahead, the remaining wait; the reactive part saves the count and turns any
 * remaining wait into an absolute timestamp. Other code requests a save by clearing isPersisted,
 * and Execute sets it again afterwards.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitStarsProposalSystem : ReactiveSystem<ProposalEntity>, IInitializeSystem {
    const string K_PROPOSAL_PURSUIT_STARS_COUNT = "K_PROPOSAL_PURSUIT_STARS_COUNT";
    
    readonly ProposalContext proposalContext;
    readonly PrefsService prefsService;
    readonly ITimeService timeService;
    readonly RankService rankService;

    public PursuitStarsProposalSystem(Contexts contexts, Services services) : base(contexts.proposal) {
        proposalContext = contexts.proposal;
        prefsService = services.PrefsService;
        timeService = services.TimeService;
        rankService = services.RankService;
    }
    
    public void Initialize() {
        var proposal = proposalContext.CreateEntity();
        proposal.isPersisted = true;
        proposal.isPursuitStars = true;
        proposal.AddProposal(ProposalComponent.Type.PursuitStars);
        // The count defaults to 0 when never saved, and ActualInteger starts equal to it.
        proposal.AddInteger(prefsService.GetInt(K_PROPOSAL_PURSUIT_STARS_COUNT, 0));
        proposal.AddActualInteger(proposal.integer.value);
        
        var link = Data.Rank.GetLinkForGameMode(GameMode.Pursuit);
        if (link != null) proposal.AddProposalLeagueLink(link);
        
        // This key literal is used three times in this class and must stay identical in each place
        // for load, save and delete to agree.
        var pursuitTimeToUnlock = prefsService.GetLong("K_PROPOSAL_PURSUIT_STARS_UNLOCK_TIMESTAMP", 0L);
        var currentTimestamp = timeService.Timestamp();
        // Only a future unlock time yields TimeRemaining; e.g. saved 1250 at current 1100 gives
        // 150, while a current 1250 or later adds none.
        if (currentTimestamp < pursuitTimeToUnlock)
            proposal.AddTimeRemaining(pursuitTimeToUnlock - currentTimestamp);
    }

    protected override ICollector<ProposalEntity> GetTrigger(IContext<ProposalEntity> context) {
        return context.CreateCollector(
            ProposalMatcher.PursuitStars.Added(),
            ProposalMatcher.Persisted.Removed());
    }
    
    protected override bool Filter(ProposalEntity entity) {
        return entity.isPursuitStars && entity.hasInteger && !entity.isPersisted;
    }

    protected override void Execute(List<ProposalEntity> entities) {
        // PursuitStars is unique, so only the first collected entity is handled.
        var count = entities[0].integer.value;
        prefsService.SetInt(K_PROPOSAL_PURSUIT_STARS_COUNT, count);

        if (entities[0].hasTimeRemaining) {
            // The cast drops the fraction: current timestamp 1000 plus 250.7 remaining saves 1250.
            var unlockTimestamp = timeService.Timestamp() + (long) entities[0].timeRemaining.value;
            prefsService.SetLong("K_PROPOSAL_PURSUIT_STARS_UNLOCK_TIMESTAMP", unlockTimestamp);
        } else {
            // Without remaining time the stored unlock moment is deleted, so the next Initialize
            // adds no countdown.
            if (prefsService.HasKey("K_PROPOSAL_PURSUIT_STARS_UNLOCK_TIMESTAMP"))
                prefsService.DeleteKey("K_PROPOSAL_PURSUIT_STARS_UNLOCK_TIMESTAMP");
        }
        
        // Setting Persisted is not a trigger, so saving does not collect the entity again.
        entities[0].isPersisted = true;
    }
}
