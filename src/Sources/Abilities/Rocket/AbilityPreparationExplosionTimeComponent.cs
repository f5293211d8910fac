/*
 * Float time stored on ability entities, with no generated events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability]
public sealed class AbilityPreparationExplosionTimeComponent : IComponent {
    public float value;
}
