/*
 * Bundles the pursuit event systems, covering remaining cars, failure, finish, score, timers, time
 * scale and waves, into one feature. Each execution runs them in the order added.
 */
using Entitas;

public sealed class PursuitEventSystems : Feature
{
    public PursuitEventSystems(Contexts contexts)
    {
        Add(new CarsRemainingEventSystem(contexts));
        Add(new CarsRemainingRemovedEventSystem(contexts));
        Add(new AnyFailedEventSystem(contexts));
        Add(new PursuitAnyFinishedEventSystem(contexts));
        Add(new AnyScoreEventSystem(contexts));
        Add(new PursuitTimeRemainingEventSystem(contexts));
        Add(new PursuitTimeRemainingRemovedEventSystem(contexts));
        Add(new PursuitTimeScaleEventSystem(contexts));
        Add(new PursuitTimeScaleRemovedEventSystem(contexts));
        Add(new AnyWaveEventSystem(contexts));
        Add(new AnyWaveRemovedEventSystem(contexts));
        Add(new PursuitAnyWaveNumberEventSystem(contexts));
    }
}
