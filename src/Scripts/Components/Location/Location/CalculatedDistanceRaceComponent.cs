/*
 * Holds one float on Location-context entities; none of the systems here read or write it.
 */
using Entitas;

[Location]
public sealed class CalculatedDistanceRaceComponent : IComponent {

    public float value;

}
