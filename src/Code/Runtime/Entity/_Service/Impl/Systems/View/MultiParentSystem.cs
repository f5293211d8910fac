/*
 * Reacts when entities in thirteen contexts gain or change a Parent component, and hands each
 * entity that also has a View to the view service's SetParent. The collectors gather these
 * entities during the frame, and Execute applies the parenting in a single pass.
 */
using System.Collections.Generic;
using Entitas;

public sealed class MultiParentSystem : MultiReactiveSystem<IParentableEntity, Contexts> {
	readonly IViewService viewService;

	public MultiParentSystem(Contexts contexts, Services services) : base(contexts) {
		viewService = services.ViewService;
	}

	protected override ICollector[] GetTrigger(Contexts contexts) {
		return new ICollector[] {
			contexts.ability.CreateCollector(AbilityMatcher.Parent),
			contexts.camera.CreateCollector(CameraMatcher.Parent),
			contexts.car.CreateCollector(CarMatcher.Parent),
			contexts.card.CreateCollector(CardMatcher.Parent),
			contexts.emitter.CreateCollector(EmitterMatcher.Parent),
			contexts.game.CreateCollector(GameMatcher.Parent),
			contexts.league.CreateCollector(LeagueMatcher.Parent),
			contexts.location.CreateCollector(LocationMatcher.Parent),
			contexts.meta.CreateCollector(MetaMatcher.Parent),
			contexts.shell.CreateCollector(ShellMatcher.Parent),
			contexts.slot.CreateCollector(SlotMatcher.Parent),
			contexts.ui.CreateCollector(UiMatcher.Parent),
			contexts.proposal.CreateCollector(ProposalMatcher.Parent)
		};
	}

	protected override bool Filter(IParentableEntity entity) {
		// An entity collected before its view exists is skipped here. So is one whose Parent was
		// removed again before this system ran.
		return entity.hasParent && entity.hasView;
	}

	protected override void Execute(List<IParentableEntity> entities) {
		foreach (var e in entities) {
			viewService.SetParent(e);
		}
	}
}
