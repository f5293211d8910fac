/*
 * Indexed UI component that points a popup at the value it animates.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui]
public sealed class IntegerDynamicTargetComponent : IComponent {
    [EntityIndex]
    public IIntegerDynamic value;
}
