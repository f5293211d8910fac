/*
 * When a car that has CullingData and is not culled is flagged destroyed, spawns a pooled
 * explosion VFX entity under the game root at the car's position. The entity carries the car type
 * in Wheel. It has a TimeRemaining of 2 and is flagged to be destroyed when that component is
 * removed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateCarExplosionSystem : ReactiveSystem<CarEntity>
{
    private readonly AbilityContext abilityContext;
    /// <summary>
    /// The array holds one entry, so the random pick always lands on ExplosionPartsCamera; more
    /// entries would widen the choice.
    /// </summary>
    private readonly CarVfxType[] explosionVfxTypes = new[] { CarVfxType.ExplosionPartsCamera };

    public CreateCarExplosionSystem(Contexts contexts, Services services) : base(contexts.car)
    {
        abilityContext = contexts.ability;
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Destroyed));
    }

    protected override bool Filter(CarEntity entity)
    {
        return entity.isDestroyed && entity.hasCar && entity.hasCullingData && !entity.isCulled;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        foreach (var entity in entities)
        {
            var e = Contexts.sharedInstance.ability.CreateEntity();
            e.AddAsset(Data.Assets.carVfx[explosionVfxTypes.RandomObject()]);
            e.AddWheel(entity.car.type);
            e.AddParent(SingletonMonoBehaviour<GameController>.Instance.Game, true);
            e.AddPosition(entity.position.value);
            e.AddTimeRemaining(2);
            e.isDestroyOnTimeRemainingRemove = true;
            e.isPoolView = true;
        }
    }
}
