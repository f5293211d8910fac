/*
 * Sound-context Entitas component that holds one float value per sound entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Sound]
public sealed class SoundChangeVolumeDurationComponent : IComponent {
    public float value;
}
