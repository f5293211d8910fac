/*
 * Advances or completes the pursuit when the last opposing car of a wave is destroyed while the
 * player car is still alive. Each destroyed car that carries a wave tag triggers a check of the
 * remaining named cars that are neither the player nor destroyed. When none remain, the wave's
 * score is credited. The wave number is then either raised, which PursuitWaveSwitchSystem reacts
 * to, or the wave is flagged Finished.
 */
using System.Collections.Generic;
using static Data;
using Entitas;

public sealed class PursuitWaveCarsRemainingSystem : ReactiveSystem<CarEntity>
{
    private readonly PursuitContext pursuitContext;
    private readonly CarContext carContext;
    
    private readonly IGroup<CarEntity> cops;
    private readonly IGroup<CarEntity> playerCarGroup;
    
    public PursuitWaveCarsRemainingSystem(Contexts contexts, Services services) : base(contexts.car)
    {
        pursuitContext = contexts.pursuit;
        carContext = contexts.car;

        cops = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Name).NoneOf(CarMatcher.Destroyed, CarMatcher.Player));
        playerCarGroup = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Name, CarMatcher.Player).NoneOf(CarMatcher.Destroyed));
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(CarMatcher.Destroyed.Added());
    }

    protected override bool Filter(CarEntity entity)
    {
        // playerCarGroup excludes destroyed cars, so once the player is gone no destroyed car
        // passes this filter.
        return playerCarGroup.count > 0 && entity.hasCar && entity.isDestroyed && entity.hasWaveNumber;
    }

    protected override void Execute(List<CarEntity> entities)
    {

        // Several cars destroyed in one frame reach Execute together, so the score is credited at
        // most once per call.
        if (pursuitContext.waveEntity.hasCarsRemaining || cops.count != 0)
        {
            return;
        }
        
        var currentWave = pursuitContext.waveEntity.waveNumber.value;
        
        pursuitContext.waveEntity.ReplaceScore(pursuitContext.waveEntity.score.value + Pursuit.waveDefs[currentWave - 1].waveScore);

        // Below Bot.MaxBotWave the next wave starts. On that wave or beyond, the run finishes
        // instead.
        if (currentWave < Bot.MaxBotWave)
        {
            pursuitContext.waveEntity.ReplaceWaveNumber(currentWave + 1);
        }
        else
        {
            pursuitContext.waveEntity.isFinished = true;
        }
    }
}
