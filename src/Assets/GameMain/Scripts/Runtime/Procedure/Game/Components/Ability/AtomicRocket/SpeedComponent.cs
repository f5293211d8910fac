/*
 * Float speed on an ability entity, set for atomic rocket area damage.
 */
using Entitas;

[Ability]
public sealed class SpeedComponent : IComponent
{
    public float value;
}
