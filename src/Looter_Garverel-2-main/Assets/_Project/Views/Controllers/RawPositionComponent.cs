/*
 * Camera context component holding a single Vector3 position value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Camera]
public sealed class RawPositionComponent : IComponent {
    public Vector3 value;
}
