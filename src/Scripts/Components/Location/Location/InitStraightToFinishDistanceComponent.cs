/*
 * Float read by StraightToFinishSystem as the distance ahead of the leading car at which the
 * finish is placed.
 */
using Entitas;

[Location]
public sealed class InitStraightToFinishDistanceComponent : IComponent {

    public float value;

}
