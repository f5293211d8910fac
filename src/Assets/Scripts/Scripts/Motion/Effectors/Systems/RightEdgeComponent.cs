/*
 * Motion component holding a right edge; motion cells get it when created.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Motion]
public sealed class RightEdgeComponent : IComponent {
    public Vector2 value;
}
