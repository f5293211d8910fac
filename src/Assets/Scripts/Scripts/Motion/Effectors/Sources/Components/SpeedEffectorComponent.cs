/*
 * Motion-context component linking one speed effector object to its entity.
 */
using Entitas.CodeGeneration.Attributes;

[Motion]
public sealed class SpeedEffectorComponent : Entitas.IComponent
{
    public ISpeedEffector effector;
}
