/*
 * Meta-context record of one currency spend: the amount, the content kind and its name, and the
 * spend reason.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta]
public sealed class CurrencyAnalyticsSpendComponent : IComponent {
    public int spentAmountValue;
    public ContentClassType contentClassType;
    public string contentTypeName;
    public CurrencySpendType spendType;
}
