/*
 * A rocket's current launch velocity, eased toward world speed each frame.
 */
using Entitas;
using UnityEngine;

[Ability]
public sealed class RocketLaunchVelocityComponent : IComponent
{
    public Vector2 value;
}
