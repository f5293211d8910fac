/*
 * When a car's Roll flag is removed and the car still has CarHealth and a View, it casts a ray 10
 * units down against the ground mask from the view's position. It then spawns a 3-second
 * ground-hit VFX at the hit point, keeping the car's z and parented to the car's view.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class RollGroundHitSystem : ReactiveSystem<CarEntity>
{
    private const float RaycastDistance = 10f;
    private const float EffectDuration = 3f;
    
    public RollGroundHitSystem(Contexts contexts, Services services)
        : 
        base(contexts.car)
    {
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context
            .CreateCollector(CarMatcher.Roll.Removed());
    }

    protected override bool Filter(CarEntity entity)
    {
        // Rechecks that Roll is still absent when Execute runs and that the car has health and a
        // view to cast from.
        return !entity.isRoll && entity.hasCarHealth && entity.hasView;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            // If nothing is hit within RaycastDistance, hit.point is the zero vector, so the
            // effect is placed at x 0, y 0.
            var hit = Physics2D.Raycast(entities[i].view.value.Transform.position, Vector2.down, RaycastDistance, LayerManager.GroundMask);
            
            var abilityEntity = Contexts.sharedInstance.ability.CreateEntity();
            abilityEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.RollGroundHit]);
            abilityEntity.AddParent(entities[i].view.value.Transform, false);
            // The ray gives x and y, while z comes from the car's Position component.
            abilityEntity.AddPosition(new Vector3(hit.point.x, hit.point.y, entities[i].position.value.z));
            abilityEntity.AddTimeRemaining(EffectDuration);
            abilityEntity.AddHandler(entities[i]);
            abilityEntity.isDestroyOnTimeRemainingRemove = true;
        }
    }
}
