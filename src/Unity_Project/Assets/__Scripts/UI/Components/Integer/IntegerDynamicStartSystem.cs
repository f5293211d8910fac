using System.Collections.Generic;
using Entitas;

// A shown value (coins, gems, gears, cups, pursuit stars) that changed starts its dynamics: a rise flies its
// particles from the IntegerDynamic popup to the counter, a fall runs the value down over its decrease time.
public sealed class IntegerDynamicStartSystem : MultiReactiveSystem<IIntegerDynamic, Contexts> {
	private readonly UiContext uiContext;

	public IntegerDynamicStartSystem(Contexts contexts, Services services) : base(contexts) {
		uiContext = contexts.ui;
	}

	protected override ICollector[] GetTrigger(Contexts contexts) {
		return new ICollector[] {
			contexts.meta.CreateCollector(MetaMatcher.AllOf(MetaMatcher.Integer, MetaMatcher.ActualInteger, MetaMatcher.View)),
			contexts.proposal.CreateCollector(ProposalMatcher.AllOf(ProposalMatcher.Integer, ProposalMatcher.ActualInteger, ProposalMatcher.View)),
		};
	}

	protected override bool Filter(IIntegerDynamic entity) {
		return entity.hasIntegerDynamicChangeValue == false && entity.hasView && entity.hasInteger && entity.hasActualInteger
			&& entity.integer.value != entity.actualInteger.value
			&& uiContext.GetEntitiesWithIntegerDynamicTarget(entity).Count == 0;
	}

	protected override void Execute(List<IIntegerDynamic> entities) {
		foreach (var entity in entities) {
			if (entity.integer.value < entity.actualInteger.value) {
				entity.ReplaceIntegerDynamicChangeValue(entity.actualInteger.value, 0, Data.IntegerDynamic.GetDecreaseDuration(entity));
				continue;
			}

			var popup = uiContext.CreateEntity();
			popup.AddPopup(PopupType.IntegerDynamic);
			popup.AddIntegerDynamicTarget(entity);
			popup.AddAsset(Data.Assets.popups[PopupType.IntegerDynamic].popup);
			popup.AddParent(GameController.Instance.UiRoot, false);
		}
	}
}
