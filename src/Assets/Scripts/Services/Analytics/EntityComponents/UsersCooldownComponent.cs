/*
 * Stats component holding a time value as a float.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Stats]
public sealed class UsersCooldownComponent : IComponent {
    public float time;
}
