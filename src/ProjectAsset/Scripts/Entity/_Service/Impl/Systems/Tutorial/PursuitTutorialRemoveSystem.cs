/*
 * Lifts the pursuit tutorial freeze when Tutorial is removed in pursuit mode, removing TimeScale
 * from the car motion world, the wave entity and each car that holds it. The motion world and wave
 * entity must still carry the TimeScale set by PursuitTutorialCreateSystem.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitTutorialRemoveSystem : ReactiveSystem<GameEntity> {
    readonly GameContext gameContext;
    readonly MotionContext motionContext;
    readonly PursuitContext pursuitContext;
    readonly IGroup<CarEntity> timescaledCars;
    
    public PursuitTutorialRemoveSystem(Contexts contexts, Services services) : base(contexts.game) {
        gameContext = contexts.game;
        motionContext = contexts.motion;
        pursuitContext = contexts.pursuit;
        timescaledCars = contexts.car.GetGroup(
            CarMatcher.TimeScale);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Tutorial.Removed());
    }
    
    protected override bool Filter(GameEntity entity) {
        return gameContext.activeGameMode.value == GameMode.Pursuit && !entity.hasTutorial;
    }

    protected override void Execute(List<GameEntity> entities) {
        motionContext.carsMotionWorldEntity.RemoveTimeScale();
        pursuitContext.waveEntity.RemoveTimeScale();
        // GetEntities copies the group because removing TimeScale drops each car from it during
        // iteration; cars whose TimeScale was set elsewhere lose it as well.
        foreach (var c in timescaledCars.GetEntities()) c.RemoveTimeScale();
    }
}
