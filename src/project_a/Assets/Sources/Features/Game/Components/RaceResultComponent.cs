/*
 * Holds the race result type on a game entity.
 */
using Entitas;

[Game]
public sealed class RaceResultComponent : IComponent
{
    public RaceResultType type;
}
