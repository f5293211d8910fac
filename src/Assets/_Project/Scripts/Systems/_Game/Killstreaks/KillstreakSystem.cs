/*
 * Counts destroyed non-player cars into the unique Killstreak counter and restarts its countdown
 * each time. KillstreakTimeSystem clears the counter only after a gap longer than the duration for
 * the current count, and teardown removes any leftover counter.
 */
using System.Collections.Generic;
using Entitas;


public sealed class KillstreakSystem : ReactiveSystem<CarEntity>, ITearDownSystem {

    private readonly PursuitContext pursuitContext;
    private readonly GameContext gameContext;

    public KillstreakSystem(Contexts contexts, Services services) : base(contexts.car) {
        pursuitContext = contexts.pursuit;
        gameContext = contexts.game;
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Destroyed);
    }

    protected override bool Filter(CarEntity entity) {
        // The car must still have Car and the Destroyed flag; in wave mode only cars carrying a
        // wave number count.
        return entity.hasCar && !entity.isPlayer && entity.isDestroyed &&
            (!pursuitContext.isWave || entity.hasWaveNumber);
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach(CarEntity car in entities) {
            // Starts at 1 when absent, else adds 1; two cars in one batch take an absent counter
            // to 2.
            gameContext.ReplaceKillstreak(
                !gameContext.hasKillstreak ? 1 : gameContext.killstreak.value + 1);

            float killstreakDuration = Data.Announcers.GetKillstreakDuration(gameContext.killstreak.value);
            gameContext.killstreakEntity.ReplaceTimeRemaining(killstreakDuration);
        }
    }

    public void TearDown() {
        if(gameContext.hasKillstreak) {
            gameContext.RemoveKillstreak();
        }
    }
}
