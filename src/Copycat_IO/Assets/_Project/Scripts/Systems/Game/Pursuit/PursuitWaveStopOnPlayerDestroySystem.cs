/*
 * Fails the current pursuit wave when the player's car is destroyed before the run has finished.
 * It sets Failed on the wave entity, which PursuitWaveStopSystem reacts to. It also credits stars
 * for the waves already completed and logs an analytics event for the wave in progress with a zero
 * result.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitWaveStopOnPlayerDestroySystem : ReactiveSystem<CarEntity>
{
    private readonly PursuitContext pursuitContext;
    private readonly ProposalContext proposalContext;
    private readonly StatsContext statsContext;

    private readonly AnalyticsService analyticsService;

    public PursuitWaveStopOnPlayerDestroySystem(Contexts contexts, Services services) : base(contexts.car)
    {
        pursuitContext = contexts.pursuit;
        proposalContext = contexts.proposal;
        statsContext = contexts.stats;

        analyticsService = services.AnalyticsService;
    }
    
    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(CarMatcher.Destroyed.Added());
    }

    protected override bool Filter(CarEntity entity)
    {
        // isWave is checked first because waveEntity is null when the unique flag is absent.
        return pursuitContext.isWave && !pursuitContext.waveEntity.isFinished 
               && entity.hasCar && entity.isDestroyed && entity.isPlayer;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        pursuitContext.waveEntity.isFailed = true;
        
        var proposalEntity = proposalContext.pursuitStarsEntity;

        if (!proposalEntity.hasTimeRemaining)
        {
            // Only completed waves count: dying during wave 3 adds 2 stars, and dying during wave
            // 1 adds none.
            proposalEntity.ReplaceInteger(proposalEntity.integer.value + pursuitContext.waveEntity.waveNumber.value - 1);
            proposalContext.pursuitStarsEntity.isPersisted = false;
        }
        
        analyticsService.CreateFirebaseEvent($"pursuit_wave_{pursuitContext.waveEntity.waveNumber.value}", new Dictionary<string, object>
        {
            {"bots_killed", statsContext.copsDestroyedEntity.integer.value},
            {"wave_result", 0}
        });
    }
}
