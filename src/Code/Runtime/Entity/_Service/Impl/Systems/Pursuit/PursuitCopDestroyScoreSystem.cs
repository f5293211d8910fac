/*
 * Adds a per-wave kill score to the pursuit wave's score whenever a non-player car carrying a wave
 * number is destroyed. The bonus comes from the definition of the destroyed car's own wave, not
 * necessarily the current wave.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitCopDestroyScoreSystem : ReactiveSystem<CarEntity> {
    readonly PursuitContext pursuitContext;
    
    public PursuitCopDestroyScoreSystem(Contexts contexts, Services services) : base(contexts.car) {
        pursuitContext = contexts.pursuit;
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Destroyed);
    }
    
    protected override bool Filter(CarEntity entity) {
        // isDestroyed is checked again because the flag could be cleared between collection and
        // execution.
        return pursuitContext.isWave && entity.hasCar && !entity.isPlayer && entity.hasWaveNumber && entity.isDestroyed;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            // waveNumber is one-based, so a car from wave 2 reads waveDefs[1]; e.g. score 120 plus
            // killScore 30 gives 150. The wave entity must already hold Score, since its value is
            // read before replacing.
            pursuitContext.waveEntity.ReplaceScore(
                pursuitContext.waveEntity.score.value +
                Data.Pursuit.waveDefs[e.waveNumber.value - 1].killScore);
        }
    }
}
