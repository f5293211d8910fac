/*
 * Counts down TimeRemaining on every proposal each frame by unscaled delta time and removes the
 * component once it reaches zero or below. Because the delta is unscaled, a zero time scale does
 * not pause the countdown.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ProposalReduceTimeSystem : IExecuteSystem {
    readonly IGroup<ProposalEntity> timedProposals;
    readonly List<ProposalEntity> proposalBuffer;
    readonly ITimeService timeService;

    public ProposalReduceTimeSystem(Contexts contexts, Services services) {
        timedProposals = contexts.proposal.GetGroup(ProposalMatcher.TimeRemaining);
        proposalBuffer = new List<ProposalEntity>();
        timeService = services.TimeService;
    }
    
    public void Execute() {
        var deltaTime = timeService.UnscaledDeltaTime();
        
        // Copying into the buffer lets RemoveTimeRemaining drop entities from the group mid-loop;
        // e.g. 0.5 minus a 0.7 delta gives -0.2, so the component is removed.
        foreach (var p in timedProposals.GetEntities(proposalBuffer)) {
            p.ReplaceTimeRemaining(p.timeRemaining.value - deltaTime);
            if (p.timeRemaining.value <= 0f) p.RemoveTimeRemaining();
        }
    }
}
