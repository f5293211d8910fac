/*
 * Groups four emitter event systems into one feature, run in the order they are added.
 */
using Entitas;

public sealed class EmitterEventSystems : Feature
{
    public EmitterEventSystems(Contexts contexts)
    {
        Add(new EmitterShakeEventSystem(contexts));
        Add(new EmitterHandlerRemovedEventSystem(contexts));
        Add(new EmitterParentEventSystem(contexts));
        Add(new EmitterPositionEventSystem(contexts));
    }
}
