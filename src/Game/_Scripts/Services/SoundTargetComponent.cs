/*
 * Reference to another sound entity, read as the target of a volume changer.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Sound]
public sealed class SoundTargetComponent : IComponent {
    public SoundEntity value;
}
