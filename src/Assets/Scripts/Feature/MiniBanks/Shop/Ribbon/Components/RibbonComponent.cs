/*
 * Shop ribbon type for a bank cell; addition notifies Any listeners.
 */
using Entitas.CodeGeneration.Attributes;

[Shop]
[Event(EventTarget.Any)]
public sealed class RibbonComponent : Entitas.IComponent
{
    public BankCellRibbonType type;
}
