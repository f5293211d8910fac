/*
 * Car-context component holding the provider a car's body position is read from.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
public sealed class BodyPositionComponent : IComponent {
    // IPositionProvider
    public IPositionProvider value;
}
