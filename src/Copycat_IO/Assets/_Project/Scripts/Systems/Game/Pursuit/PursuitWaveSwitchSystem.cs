/*
 * Clears out the previous wave and arms the new one whenever the wave number is added or replaced
 * on an active wave. Car-context entities tagged with the previous wave lose that tag. Cars among
 * them are sent offscreen and drop their Place, and the rest are destroyed. The wave's timer and
 * car count are then reset from the new wave's definition, and the unique Wave flag is cleared at
 * teardown.
 */
using System.Collections.Generic;
using static Data;
using Entitas;

public sealed class PursuitWaveSwitchSystem : ReactiveSystem<PursuitEntity>, ITearDownSystem
{
    private readonly PursuitContext pursuitContext;
    
    private readonly IGroup<CarEntity> activeCops;
    
    private readonly List<CarEntity> copsBuffer;
    
    private readonly AnalyticsService analyticsService;

    public PursuitWaveSwitchSystem(Contexts contexts, Services services) : base(contexts.pursuit)
    {
        pursuitContext = contexts.pursuit;

        activeCops = contexts.car.GetGroup(CarMatcher.WaveNumber);

        copsBuffer = new List<CarEntity>();
        analyticsService = services.AnalyticsService;
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context)
    {
        // Entitas collectors on Added also fire on Replace, so each ReplaceWaveNumber from the
        // timer or cars-remaining systems lands here.
        return context.CreateCollector(PursuitMatcher.WaveNumber.Added());
    }

    protected override bool Filter(PursuitEntity entity)
    {
        return entity.isWave && entity.hasWaveNumber && !entity.isFailed && !entity.isFinished;
    }

    protected override void Execute(List<PursuitEntity> entities)
    {
        var currentWave = pursuitContext.waveEntity.waveNumber.value;
        
        foreach (var cop in activeCops.GetEntities(copsBuffer))
        {
            // For example, on switching to wave 3, entities tagged 2 are processed and those with
            // any other number are left alone.
            if (cop.waveNumber.value != currentWave - 1)
            {
                continue;
            }
            
            if (cop.hasCar)
            {
                cop.RemoveWaveNumber();
                cop.isOffscreen = true;

                if (cop.hasPlace)
                {
                    cop.RemovePlace();
                }
            }
            else
            {
                cop.isDestroyed = true;
            }
        }
        
        // Replace is used because the timer system removes TimeRemaining on expiry, and Replace
        // adds it back when it is absent.
        pursuitContext.waveEntity.ReplaceTimeRemaining(Pursuit.waveDefs[currentWave - 1].duration);
        pursuitContext.waveEntity.ReplaceCarsRemaining(Pursuit.waveDefs[currentWave - 1].carsCount);
    }

    public void TearDown()
    {
        pursuitContext.isWave = false;
    }
}
