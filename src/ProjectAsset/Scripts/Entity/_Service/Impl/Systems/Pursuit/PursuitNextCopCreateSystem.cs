/*
 * Spawns further cops of the current wave whenever a car gains Car or a wave car is destroyed,
 * while the wave still has CarsRemaining and fewer than MaxCarsCount live named cars exist. Each
 * spawned entity gets the wave's carsInterval delay, the cop group, the wave number and a name,
 * and decrements CarsRemaining the same way as the first-cop system.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitNextCopCreateSystem : ReactiveSystem<CarEntity> {
    const int MaxCarsCount = 4;
    
    readonly CarContext carContext;
    readonly PursuitContext pursuitContext;
    readonly IGroup<CarEntity> namedCars;
    
    public PursuitNextCopCreateSystem(Contexts contexts, Services services) : base(contexts.car) {
        carContext = contexts.car;
        pursuitContext = contexts.pursuit;
        // Counts named, non-destroyed cars that are wave cops or the player, so the cap of four
        // includes the player and freshly created cop entities.
        namedCars = contexts.car.GetGroup(
            CarMatcher.AllOf(
                CarMatcher.Name)
            .AnyOf(
                CarMatcher.WaveNumber,
                CarMatcher.Player)
            .NoneOf(
                CarMatcher.Destroyed));
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(
            CarMatcher.Destroyed.Added(),
            CarMatcher.Car.Added());
    }

    protected override bool Filter(CarEntity entity) {
        // A destroyed car qualifies only if it carries a wave number; a Car added to any live
        // non-player car also qualifies.
        return pursuitContext.isWave && pursuitContext.waveEntity.hasCarsRemaining && !pursuitContext.waveEntity.isFinished &&
               !pursuitContext.waveEntity.isFailed && namedCars.count < MaxCarsCount && !entity.isPlayer &&
               entity.hasCar && (!entity.isDestroyed || entity.hasWaveNumber);
    }

    protected override void Execute(List<CarEntity> entities) {
        // One cop per qualifying collected entity, stopping early once CarsRemaining is removed;
        // the car cap is checked only during filtering.
        for (var i = 0; i < entities.Count && pursuitContext.waveEntity.hasCarsRemaining; ++i) {
            var wave = pursuitContext.waveEntity.waveNumber.value;
            var car = carContext.CreateEntity();
            car.AddTimeRemaining(Data.Pursuit.waveDefs[wave - 1].carsInterval);
            car.AddGroup(GroupComponent.Type.Cops);
            car.AddWaveNumber(wave);
            car.AddName($"COP {wave}*");
            var carsRemaining = pursuitContext.waveEntity.carsRemaining.value - 1;
            if (carsRemaining > 0) {
                pursuitContext.waveEntity.ReplaceCarsRemaining(carsRemaining);
            } else {
                pursuitContext.waveEntity.RemoveCarsRemaining();
            }
        }
    }
}
