/*
 * Holds a time, a start distance and the DistanceJoint2D used while reeling.
 */
using Entitas;
using UnityEngine;

[Ability]
public sealed class HarpoonReelComponent : IComponent
{
    public float time;
    public float startDistance;
    public DistanceJoint2D joint2D;
}
