/*
 * Ability component holding an asset path and a living time.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability]
public sealed class AbilityPreparationExplosionComponent : IComponent {
    public string path;
    public float livingTime;
}
