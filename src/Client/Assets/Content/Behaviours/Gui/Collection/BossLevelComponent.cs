/*
 * Integer value, unique in each of the Boss, Car and Card contexts.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Boss, Car, Card, Unique]
public sealed class BossLevelComponent : IComponent {
    public int value;
}
