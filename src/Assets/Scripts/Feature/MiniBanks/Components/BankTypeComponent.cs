/*
 * UI component naming which currency a mini bank popup offers.
 */
using Entitas.CodeGeneration.Attributes;

[Ui]
public sealed class BankTypeComponent : Entitas.IComponent
{
    public CurrencyType currencyType;
}
