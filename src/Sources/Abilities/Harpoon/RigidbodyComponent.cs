/*
 * Links an ability entity to its Rigidbody2D for physics access.
 */
using Entitas;
using UnityEngine;

[Ability]
public sealed class RigidbodyComponent : IComponent
{
    public Rigidbody2D value;
}
