/*
 * Rate per second at which the launch velocity approaches world speed.
 */
using Entitas;
using UnityEngine;

[Ability]
public sealed class RocketVelocityStopSpeedComponent : IComponent
{
    public float value;
}
