/*
 * Motion component holding a left edge; motion cells get it when created.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Motion]
public sealed class LeftEdgeComponent : IComponent {
    public Vector2 value;
}
