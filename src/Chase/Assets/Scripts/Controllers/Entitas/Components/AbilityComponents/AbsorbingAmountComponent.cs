/*
 * Ability-context float value, filled from the shield info's absorbingAmount.
 */
using Entitas;

[Ability]
public sealed class AbsorbingAmountComponent : IComponent
{
    public float value;
}
