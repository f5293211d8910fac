/*
 * Cancels pending time-validation requests whenever any popup component is added or replaced on a
 * UI entity. Its requester set merges three groups: chests being opened in the meta context,
 * proposals, and shop entities. Mission requests are not included here; the DailyMissions popup
 * systems handle those. Execute runs once per triggering batch and clears the flag on every
 * collected requester, whatever popup caused it.
 */
using System.Collections.Generic;
using Entitas;
using Sirenix.OdinInspector;

public class TimeValidationCancelOnPopupSystem : ReactiveSystem<UiEntity>
{
	private readonly MultiContextGroup<ITimeValidationRequester> validationRequesters;

	private readonly List<ITimeValidationRequester> requestersBuffer;

	public TimeValidationCancelOnPopupSystem(Contexts contexts, Services services) : base(contexts.ui)
	{
		validationRequesters = new MultiContextGroup<ITimeValidationRequester>();
		MultiContextGroup<ITimeValidationRequester> multiContextGroup = validationRequesters;
		IGroup<MetaEntity> GetGroup = contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.OpeningChest, MetaMatcher.TimeValidationRequested).NoneOf(MetaMatcher.StartOpenChest, MetaMatcher.Destroyed));
		multiContextGroup.Add(GetGroup);
		MultiContextGroup<ITimeValidationRequester> multiContextGroup2 = validationRequesters;
		IGroup<ProposalEntity> GetGroup2 = contexts.proposal.GetGroup(ProposalMatcher.AllOf(ProposalMatcher.Proposal, ProposalMatcher.TimeValidationRequested));
		multiContextGroup2.Add(GetGroup2);
		MultiContextGroup<ITimeValidationRequester> multiContextGroup3 = validationRequesters;
		// Shop requesters need only the flag itself, with no further component conditions.
		IGroup<ShopEntity> GetGroup3 = contexts.shop.GetGroup(ShopMatcher.TimeValidationRequested);
		multiContextGroup3.Add(GetGroup3);
		requestersBuffer = new List<ITimeValidationRequester>();
	}

	protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
	{
		return context.CreateCollector(UiMatcher.Popup);
	}

	protected override bool Filter(UiEntity entity)
	{
		// Any popup type qualifies, so opening an unrelated popup also cancels chest, proposal and
		// shop requests.
		return entity.hasPopup;
	}

	protected override void Execute(List<UiEntity> entities)
	{
		// One pass clears all three contexts' requesters; the cast assumes each one implements
		// ITimeValidationRequestedEntity.
		foreach (ITimeValidationRequester item in validationRequesters.GetEntities(requestersBuffer))
		{
			((ITimeValidationRequestedEntity)item).isTimeValidationRequested = false;
		}
	}
}
