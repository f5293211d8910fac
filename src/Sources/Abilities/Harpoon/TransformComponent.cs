/*
 * Links an ability entity to a Unity Transform, with Self-target events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Ability]
[Event(EventTarget.Self)]
public sealed class TransformComponent : IComponent
{
    public Transform value;
}
