/*
 * Sets the player car's damage resistance from the current wave's definition. It runs each time a
 * wave number is added to or replaced on an active wave that is neither Failed nor Finished, so
 * resistance follows wave progression.
 */
using System.Collections.Generic;
using static Data;
using Entitas;

public sealed class PursuitPlayerDamageResistSystem : ReactiveSystem<PursuitEntity>
{
    private readonly IGroup<CarEntity> playerCarGroup;
    
    public PursuitPlayerDamageResistSystem(Contexts contexts, Services services) : base(contexts.pursuit)
    {
        playerCarGroup = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Name, CarMatcher.Player));
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context)
    {
        return context.CreateCollector(PursuitMatcher.Wave.Added(), PursuitMatcher.WaveNumber.Added());
    }

    protected override bool Filter(PursuitEntity entity)
    {
        return entity.isWave && entity.hasWaveNumber && !entity.isFailed && !entity.isFinished;
    }

    protected override void Execute(List<PursuitEntity> entities)
    {
        var player = playerCarGroup.GetSingleEntity();
        
        // Wave numbers are one-based, so wave 2 reads waveDefs[1]. ReplaceCarDamageResistance adds
        // the component if it is missing.
        player.ReplaceCarDamageResistance(Pursuit.waveDefs[entities[0].waveNumber.value - 1].damageResist);
    }
}
