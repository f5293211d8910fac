/*
 * Gives the player car in pursuit mode an energy boost looked up by its place whenever Place is
 * added or replaced.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitEnergyBoostSystem : ReactiveSystem<CarEntity> {
    readonly GameContext gameContext;
    
    public PursuitEnergyBoostSystem(Contexts contexts, Services services) : base(contexts.car) {
        gameContext = contexts.game;
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Place);
    }
    
    protected override bool Filter(CarEntity entity) {
        // The game context must already hold activeGameMode, since its value is read directly
        // here.
        return gameContext.activeGameMode.value == GameMode.Pursuit && entity.isPlayer && entity.hasPlace;
    }

    protected override void Execute(List<CarEntity> entities) {
        var energyBoostByPlace = Data.Pursuit.energyBoostByPlace;
        foreach (var e in entities) {
            // Place is one-based: place 1 uses energyBoostByPlace[0], place 2 uses index 1.
            e.ReplaceEnergyBoost(energyBoostByPlace[e.place.value - 1]);
        }
    }
}
