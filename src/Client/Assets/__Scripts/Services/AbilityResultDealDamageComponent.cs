/*
 * Data-free flag component in the Ability context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability]
public sealed class AbilityResultDealDamageComponent : IComponent {
}
