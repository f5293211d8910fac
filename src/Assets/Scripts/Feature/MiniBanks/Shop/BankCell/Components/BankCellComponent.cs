/*
 * Shop flag marking a bank cell; addition notifies Any listeners.
 */
using Entitas.CodeGeneration.Attributes;

[Shop]
[Event(EventTarget.Any)]
public sealed class BankCellComponent : Entitas.IComponent
{
}
