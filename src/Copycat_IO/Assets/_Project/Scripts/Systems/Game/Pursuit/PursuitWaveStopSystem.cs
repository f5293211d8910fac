/*
 * Freezes or clears the pursuit field once the wave entity becomes either Finished or Failed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitWaveStopSystem : ReactiveSystem<PursuitEntity>
{
    private readonly IGroup<CarEntity> activeCops;
    
    private readonly List<CarEntity> copsBuffer;

    public PursuitWaveStopSystem(Contexts contexts, Services services) : base(contexts.pursuit)
    {
        // AnyOf matches every entity with Car or with WaveNumber, so the player car, which has
        // Car, is included too.
        activeCops = contexts.car.GetGroup(CarMatcher.AnyOf(CarMatcher.Car, CarMatcher.WaveNumber));

        copsBuffer = new List<CarEntity>();
    }
    
    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context)
    {
        return context.CreateCollector(PursuitMatcher.Finished.Added(), PursuitMatcher.Failed.Added());
    }

    protected override bool Filter(PursuitEntity entity)
    {
        // Exactly one of Finished and Failed must be set; with both present, nothing is stopped.
        return entity.isWave && (entity.isFinished && !entity.isFailed || entity.isFailed && !entity.isFinished);
    }

    protected override void Execute(List<PursuitEntity> entities)
    {
        // A buffer copy is iterated because destroying entities changes the group's contents.
        foreach (var cop in activeCops.GetEntities(copsBuffer))
        {
            if (cop.hasCar)
            {
                cop.isFinished = true;
                cop.isOffscreen = false;
                // Entities with Car are kept, put back on screen and given a zero TimeScale. All
                // others are destroyed.
                cop.AddTimeScale(0);
            }
            else
            {
                cop.isDestroyed = true;
            }
        }    
    }
}
