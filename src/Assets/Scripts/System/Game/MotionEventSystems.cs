/*
 * Groups the motion event systems, covering card, cell, handler removal, position and time scale
 * changes, into one feature. They run in the order they are added.
 */
using Entitas;

public sealed class MotionEventSystems : Feature
{
    public MotionEventSystems(Contexts contexts)
    {
        Add(new MotionAnyCardEventSystem(contexts));
        Add(new MotionAnyCardRemovedEventSystem(contexts));
        Add(new AnyCellEventSystem(contexts));
        Add(new AnyCellRemovedEventSystem(contexts));
        Add(new MotionHandlerRemovedEventSystem(contexts));
        Add(new MotionPositionEventSystem(contexts));
        Add(new MotionTimeScaleEventSystem(contexts));
        Add(new MotionTimeScaleRemovedEventSystem(contexts));
    }
}
