/*
 * Selects the meta entity and the value-change effect that match the configured currency. While
 * listening, the label's icon is attached to that entity as its view.
 */
using UnityEngine;

// The counter of one of the player's currencies (coins, gems or gears); the coin particles fly to its icon.
public sealed class CurrencyLabelBehaviour : IntegerDynamicLabelBehaviour {
	[SerializeField]
	private CurrencyType currencyType;

	public override void CreateListeners(Entitas.IEntity entity) {
		base.CreateListeners(entity);
		// The base call has already set valueEntity. ReplaceView works whether or not that entity
		// already has a view.
		valueEntity.ReplaceView(new ViewDecorator(valueIcon.gameObject));
	}

	public override void DestroyListeners() {
		base.DestroyListeners();
		// RemoveView expects the view set in CreateListeners to still be present.
		valueEntity.RemoveView();
	}

	protected override IIntegerDynamic GetValueEntity() {
		var meta = Contexts.sharedInstance.meta;
		switch (currencyType) {
			case CurrencyType.Gem:
				return meta.gemsEntity;
			case CurrencyType.Gear:
				return meta.gearsEntity;
			// Any currency not matched above, coins included, falls back to the coin entity.
			default:
				return meta.coinsEntity;
		}
	}

	protected override UiVfxType GetValueChangeVfxType() {
		switch (currencyType) {
			case CurrencyType.Gem:
				return UiVfxType.GemNew;
			case CurrencyType.Gear:
				return UiVfxType.GearNew;
			default:
				return UiVfxType.CoinNew;
		}
	}
}
