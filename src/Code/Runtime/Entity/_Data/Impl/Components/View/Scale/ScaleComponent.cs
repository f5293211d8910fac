/*
 * Car-context Vector3 scale; when it is absent, MultiScaleSystem sets the view to unit scale.
 */
using Entitas;
using UnityEngine;

[Car]
public sealed class ScaleComponent : IComponent {
    public Vector3 value;
}
