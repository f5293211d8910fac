/*
 * Vector3 relative position declared in five contexts, with no generated events attached.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Car]
[Motion]
[Location]
[Ability]
[Camera]
public sealed class RelativePositionComponent : IComponent {
    public Vector3 value;
}
