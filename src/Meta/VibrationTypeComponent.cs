/*
 * Vibration context component holding a single vibration type value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Vibration]
public sealed class VibrationTypeComponent : IComponent {
    public VibrationType value;
}
