/*
 * A Car component that holds a single float value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
public sealed class BotCooldownComponent : IComponent {
    public float value;
}
