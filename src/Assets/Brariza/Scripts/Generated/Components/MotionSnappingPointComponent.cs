/*
 * Car-context point a car snaps toward, with its snapping speed modulo.
 */
using Entitas;
using UnityEngine;
using Entitas.CodeGeneration.Attributes;

[Car]
public class MotionSnappingPointComponent : IComponent {

    // Vector2
    public Vector2 point;

    // float
    public float snappingSpeedModulo;
}
