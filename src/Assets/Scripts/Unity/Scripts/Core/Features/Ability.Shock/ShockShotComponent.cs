/*
 * Ability component carrying the ShockAbilityInfo for a shock shot.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability]
public sealed class ShockShotComponent : IComponent {
    public ShockAbilityInfo info;
}
