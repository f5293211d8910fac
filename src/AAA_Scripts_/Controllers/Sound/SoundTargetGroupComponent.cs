/*
 * Gives a sound entity a reference to another sound entity that serves as its group.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Sound]
public sealed class SoundTargetGroupComponent : IComponent {
    public SoundEntity group;
}
