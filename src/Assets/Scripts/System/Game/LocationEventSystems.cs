/*
 * Bundles the five location event systems into one feature, executed in the order added.
 */
using Entitas;

public sealed class LocationEventSystems : Feature
{
    public LocationEventSystems(Contexts contexts)
    {
        Add(new AnyFinishFlagEventSystem(contexts));
        Add(new LocationParentEventSystem(contexts));
        Add(new LocationAnyPlaceEventSystem(contexts));
        Add(new LocationPositionEventSystem(contexts));
        Add(new LocationTriggerEventSystem(contexts));
    }
}
