/*
 * Spawns the first cop of a wave as soon as the wave is added or its number is set, provided cops
 * remain to spawn. The new car entity gets a delay, the cop group, the wave number and a name, and
 * the wave's CarsRemaining is counted down by one.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitFirstCopCreateSystem : ReactiveSystem<PursuitEntity> {
    readonly CarContext carContext;
    readonly PursuitContext pursuitContext;
    
    public PursuitFirstCopCreateSystem(Contexts contexts, Services services) : base(contexts.pursuit) {
        carContext = contexts.car;
        pursuitContext = contexts.pursuit;
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context) {
        return context.CreateCollector(
            PursuitMatcher.Wave.Added(),
            PursuitMatcher.WaveNumber.Added());
    }
    
    protected override bool Filter(PursuitEntity entity) {
        return entity.isWave && entity.hasWaveNumber && !entity.isFinished && !entity.isFailed
               && entity.hasCarsRemaining;
    }

    protected override void Execute(List<PursuitEntity> entities) {
        var wave = entities[0].waveNumber.value;
        var car = carContext.CreateEntity();
        // The first cop waits delayBetweenWaves, while later cops from PursuitNextCopCreateSystem
        // use the wave's carsInterval.
        car.AddTimeRemaining(Data.Pursuit.delayBetweenWaves);
        car.AddGroup(GroupComponent.Type.Cops);
        car.AddWaveNumber(wave);
        car.AddName($"COP {car.waveNumber.value}*");
        // CarsRemaining is removed rather than stored as zero, so its presence means cops remain:
        // 3 becomes 2, while 1 removes the component.
        var carsRemaining = entities[0].carsRemaining.value - 1;
        if (carsRemaining > 0) {
            pursuitContext.waveEntity.ReplaceCarsRemaining(carsRemaining);
        } else {
            pursuitContext.waveEntity.RemoveCarsRemaining();
        }
    }
}
