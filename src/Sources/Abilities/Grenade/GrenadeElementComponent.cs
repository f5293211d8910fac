/*
 * Holds a grenade's target position as a relative offset; having it also lets the rocket systems
 * treat the entity as a grenade.
 */
using Entitas;
using UnityEngine;

[Ability]
public sealed class GrenadeElementComponent : IComponent
{
    public Vector3 targetRelativePosition;
}
