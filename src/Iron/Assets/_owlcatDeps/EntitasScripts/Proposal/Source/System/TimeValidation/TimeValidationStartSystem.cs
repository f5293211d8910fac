/*
 * Turns time validation request flags on entities in five contexts into a call on the shared time
 * validation service, with one call per batch.
 */
using System.Collections.Generic;
using Entitas;

public class TimeValidationStartSystem : MultiReactiveSystem<ITimeValidationRequester, Contexts>
{
	private readonly TimeValidationService timeValidationService;

	public TimeValidationStartSystem(Contexts contexts, Services services) : base(contexts)
	{
		timeValidationService = services.TimeValidationService;
	}

	protected override ICollector[] GetTrigger(Contexts contexts)
	{
		// Proposal entities must also have Proposal, and meta entities must also have
		// OpeningChest, to be collected; the other contexts react to the flag alone.
		return new ICollector[]
		{
			contexts.proposal.CreateCollector(ProposalMatcher.AllOf(ProposalMatcher.Proposal,
				ProposalMatcher.TimeValidationRequested)),
			contexts.meta.CreateCollector(MetaMatcher.AllOf(MetaMatcher.OpeningChest,
				MetaMatcher.TimeValidationRequested)),
			contexts.shop.CreateCollector(ShopMatcher.TimeValidationRequested),
			contexts.game.CreateCollector(GameMatcher.TimeValidationRequested),
			contexts.mission.CreateCollector(MissionMatcher.TimeValidationRequested)
		};
	}

	protected override bool Filter(ITimeValidationRequester entity)
	{
		return entity.isTimeValidationRequested;
	}

	protected override void Execute(List<ITimeValidationRequester> entities)
	{
		// The list is not read, so three flagged entities in one batch still produce one call.
		timeValidationService.StartTimeValidation();
	}
}
