/*
 * Gathers the proposal context's event systems into one Entitas feature. They run in the order
 * they are added, so active, integer and timer listeners are notified in this sequence within the
 * same execution.
 */
using Entitas;

public sealed class ProposalEventSystems : Feature
{
    public ProposalEventSystems(Contexts contexts)
    {
        Add(new ProposalActiveEventSystem(contexts));
        Add(new ProposalActiveRemovedEventSystem(contexts));
        Add(new ProposalAnyActualIntegerEventSystem(contexts));
        Add(new ProposalIntegerEventSystem(contexts));
        Add(new ProposalAnyIntegerEventSystem(contexts));
        Add(new ProposalNewEventSystem(contexts));
        Add(new ProposalNewRemovedEventSystem(contexts));
        Add(new ProposalParentEventSystem(contexts));
        Add(new AnyPursuitStarsEventSystem(contexts));
        Add(new ProposalTimeRemainingEventSystem(contexts));
        Add(new ProposalTimeRemainingRemovedEventSystem(contexts));
        // Only removal of TimeValidationRequested is reported here, because no system for its
        // addition is registered in this feature.
        Add(new ProposalTimeValidationRequestedRemovedEventSystem(contexts));
        Add(new ProposalTimeValidationStatusEventSystem(contexts));
    }
}
