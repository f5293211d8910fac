/*
 * Groups the three stats event systems into one feature, run in the order added.
 */
using Entitas;

public sealed class StatsEventSystems : Feature
{
    public StatsEventSystems(Contexts contexts)
    {
        Add(new StatsIntegerEventSystem(contexts));
        Add(new StatsAnyIntegerEventSystem(contexts));
        Add(new AnyUsersEventSystem(contexts));
    }
}
