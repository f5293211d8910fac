/*
 * World position vector declared in nine contexts; generated per-entity events report each change
 * to listeners on that entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Card]
[Car]
[Emitter]
[Ability]
[Ui]
[Motion]
[Location]
[Camera]
[Sound]
[Event(EventTarget.Self)]
public sealed class PositionComponent : IComponent {
    public Vector3 value;
}
