/*
 * Meta and proposal entities are gathered into one group. Each frame, every change advances by
 * delta time and moves the shown integer toward the target; once the total time is reached, the
 * change is removed and the shown value snaps to the target.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

// Runs a shown value (actualInteger) from its start value to the real one (integer) over the change's total time.
public sealed class IntegerDynamicChangeValueSystem : IExecuteSystem {
	private readonly MultiContextGroup<IIntegerDynamic> changes;
	/// <summary>
	/// Entities are copied into this reused buffer, so replacing or removing components during the
	/// loop does not disturb the iteration.
	/// </summary>
	private readonly List<IIntegerDynamic> changesBuffer = new List<IIntegerDynamic>();
	private readonly ITimeService timeService;

	public IntegerDynamicChangeValueSystem(Contexts contexts, Services services) {
		changes = new MultiContextGroup<IIntegerDynamic>();
		changes.Add<MetaEntity>(contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.IntegerDynamicChangeValue, MetaMatcher.Integer)));
		changes.Add<ProposalEntity>(contexts.proposal.GetGroup(ProposalMatcher.AllOf(ProposalMatcher.IntegerDynamicChangeValue, ProposalMatcher.Integer)));
		timeService = services.TimeService;
	}

	public void Execute() {
		foreach (var entity in changes.GetEntities(changesBuffer)) {
			var change = entity.integerDynamicChangeValue;
			float elapsed = change.elapsedTime + timeService.DeltaTime();
			// A total time of zero or less also ends here on the first frame, so the division
			// below never uses zero.
			if (elapsed >= change.totalTime) {
				entity.RemoveIntegerDynamicChangeValue();
				entity.ReplaceActualInteger(entity.integer.value);
				continue;
			}

			entity.ReplaceIntegerDynamicChangeValue(change.startValue, elapsed, change.totalTime);
			// For example, a start of 100, a target of 200, and 0.25 s elapsed of 1 s gives 125.
			// The target is read every frame, so a changed target is picked up mid-animation.
			entity.ReplaceActualInteger(Mathf.RoundToInt(Mathf.Lerp(change.startValue, entity.integer.value, elapsed / change.totalTime)));
		}
	}
}
