/*
 * Counts down the active wave's timer each frame. When the timer runs out, it credits the wave
 * score and either starts the next wave or finishes the run. Only a wave entity with Wave,
 * WaveNumber and TimeRemaining, and without Finished or Failed, is ticked. The timer therefore
 * stops when the run ends or when TimeRemaining is removed here.
 */
using static Data;
using Entitas;

public sealed class PursuitWaveReduceTimeSystem : IExecuteSystem
{
    private readonly PursuitContext pursuitContext;
    
    private readonly IGroup<PursuitEntity> timedWaveGroup;
    
    private readonly ITimeService timeService;

    public PursuitWaveReduceTimeSystem(Contexts contexts, Services services)
    {
        pursuitContext = contexts.pursuit;

        timedWaveGroup = pursuitContext.GetGroup(PursuitMatcher.AllOf(PursuitMatcher.Wave, PursuitMatcher.WaveNumber, PursuitMatcher.TimeRemaining)
            .NoneOf(PursuitMatcher.Finished, PursuitMatcher.Failed));

        timeService = services.TimeService;
    }

    public void Execute()
    {
        // GetSingleEntity returns null when the group is empty and throws if more than one entity
        // matches.
        var wave = timedWaveGroup.GetSingleEntity();
        if (wave == null)
        {
            return;
        }

        // A TimeScale component scales the step. For example, 10 s left with delta 0.02 and scale
        // 0.5 gives 9.99.
        var timeRemaining = pursuitContext.waveEntity.timeRemaining.value - timeService.DeltaTime() 
            * (!wave.hasTimeScale ? 1f : wave.timeScale.value);
        pursuitContext.waveEntity.ReplaceTimeRemaining(timeRemaining);

        if (timeRemaining <= 0)
        {
            // Removing the timer drops the entity from timedWaveGroup until
            // PursuitWaveSwitchSystem sets a new one for the next wave.
            pursuitContext.waveEntity.RemoveTimeRemaining();
            
            var currentWave = pursuitContext.waveEntity.waveNumber.value;
            if (currentWave < Bot.MaxBotWave)
            {
                pursuitContext.waveEntity.ReplaceScore(pursuitContext.waveEntity.score.value + Pursuit.waveDefs[currentWave - 1].waveScore); 
                pursuitContext.waveEntity.ReplaceWaveNumber(currentWave + 1);
            }
            else
            {
                pursuitContext.waveEntity.ReplaceScore(pursuitContext.waveEntity.score.value + Pursuit.waveDefs[currentWave - 1].waveScore);
                pursuitContext.waveEntity.isFinished = true;
            }
        }
    }
}
