using Entitas;

// The currency earn and spend analytics of a frame are one-frame events on the currency entities: they are dropped at
// the end of the frame, so that the next earn or spend can be added (nothing in the game sends them).
public sealed class CurrencyAnalyticsCleanupSystem : ICleanupSystem {

	readonly IGroup<MetaEntity> currencies;

	public CurrencyAnalyticsCleanupSystem(Contexts contexts, Services services) {
		currencies = contexts.meta.GetGroup(MetaMatcher.AnyOf(MetaMatcher.CurrencyAnalyticsEarn, MetaMatcher.CurrencyAnalyticsSpend));
	}

	public void Cleanup() {
		foreach (var currency in currencies.GetEntities()) {
			if (currency.hasCurrencyAnalyticsEarn) {
				currency.RemoveCurrencyAnalyticsEarn();
			}
			if (currency.hasCurrencyAnalyticsSpend) {
				currency.RemoveCurrencyAnalyticsSpend();
			}
		}
	}
}
