/*
 * Meta component holding an earned currency amount and the activity type.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta]
public sealed class CurrencyAnalyticsEarnComponent : IComponent {
    public int earnAmountValue;
    public CurrencyGetActivityType activityType;
}
