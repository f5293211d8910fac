/*
 * Starts wave 1 of pursuit whenever a session entity appears while Pursuit is the active game
 * mode. It sets the timer, car count and score from the first wave definition.
 */
using System.Collections.Generic;
using static Data;
using Entitas;

public sealed class PursuitWaveCreateSystem : ReactiveSystem<GameEntity>
{
    private readonly GameContext gameContext;
    private readonly PursuitContext pursuitContext;

    public PursuitWaveCreateSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        gameContext = contexts.game;
        pursuitContext = contexts.pursuit;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Session);
    }

    protected override bool Filter(GameEntity entity)
    {
        return gameContext.activeGameMode.value == GameMode.Pursuit;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        // Setting the flag creates the unique wave entity that the following Add calls need.
        // Adding WaveNumber then triggers PursuitWaveSwitchSystem and
        // PursuitPlayerDamageResistSystem.
        pursuitContext.isWave = true;
        pursuitContext.waveEntity.AddWaveNumber(1);
        pursuitContext.waveEntity.AddTimeRemaining(Pursuit.waveDefs[0].duration);
        pursuitContext.waveEntity.AddCarsRemaining(Pursuit.waveDefs[0].carsCount);
        pursuitContext.waveEntity.AddScore(0);
    }
}
