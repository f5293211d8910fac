/*
 * Car motion state for damping near an edge: elapsed time, speed sign, the edge position and the
 * AnimationCurve the damping follows.
 */
using Entitas;
using UnityEngine;
using Entitas.CodeGeneration.Attributes;

[Car]
public sealed class MotionEdgeDampingComponent : IComponent {

    // float
    public float timeElapsed;

    // float
    public float speedSign;

    // Vector2
    public Vector2 edgePosition;

    // AnimationCurve
    public AnimationCurve curve;
}
