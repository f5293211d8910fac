/*
 * Holds one float on Location-context entities; none of the systems here use it.
 */
using Entitas;

[Location]
public sealed class InitSessionTimeComponent : IComponent {

    public float value;

}
