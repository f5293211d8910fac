/*
 * Analytics component holding a boss activation type.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Analytics]
public sealed class BossActivationTypeComponent : IComponent {
    public BossActivationType value;
}
