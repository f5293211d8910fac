/*
 * Fixed world point a rocket flies to; RocketLaunchSystem checks it before any target entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Ability, Card, Ui, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
public sealed class PointTargetComponent : IComponent {
    public Vector3 value;
}
