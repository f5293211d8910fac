/*
 * Car idle motion state: a noise walk value plus the left and right edge points.
 */
using Entitas;
using UnityEngine;
using Entitas.CodeGeneration.Attributes;

[Car]
public class MotionIdleComponent : IComponent {

    // float
    public float noiseWalkValue;

    // Vector2
    public Vector2 leftEdge;

    // Vector2
    public Vector2 rightEdge;
}
