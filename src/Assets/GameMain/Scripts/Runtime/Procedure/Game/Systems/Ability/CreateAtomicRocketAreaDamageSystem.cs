/*
 * When an atomic rocket that still has a car target reaches a trajectory point, spawns an area
 * damage entity on the ground below it and hands the car target to that entity. The rocket then
 * keeps the new entity as its ability target and is flagged as on its last trajectory part. On its
 * next arrival, AtomicRocketTriggeredSystem marks it hit.
 */
using Entitas;
using UnityEngine;

public sealed class CreateAtomicRocketAreaDamageSystem : ReactiveSystem<AbilityEntity>
{
    /// <summary>
    /// Lifts the area damage slightly above the ground hit point.
    /// </summary>
    private const float OffsetGroundY = 0.16f;
    /// <summary>
    /// Length of the downward ray; if nothing on the ground mask is hit, the hit point is Unity's
    /// zero vector, which puts the area at y 0.16.
    /// </summary>
    private const float MaxDistanceRay = 1000f;

    private readonly AbilityContext abilityContext;

    public CreateAtomicRocketAreaDamageSystem(Contexts contexts, Services services) : base(contexts.ability) 
    {
        abilityContext = contexts.ability;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.ArrivedOnTrajectoryPoint.Added());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // Passes only the first arrival, before the hand-off; afterwards hasTarget is false and
        // hasAbilityTarget is true.
        return entity.isAtomicRocketElement && entity.isArrivedOnTrajectoryPoint && entity.hasTarget && !entity.hasAbilityTarget;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities)
    {
        foreach (AbilityEntity abilityEntity in entities)
        {
            // The rocket must have Card and Level so the per-level info can be looked up.
            AtomicRocketAbilityInfo atomicRocketAbilityInfo = ((AtomicRocketAbilityData)Data.Cards.GetCardAbilityData(abilityEntity.card.type)).GetInfo(abilityEntity.level.value);
            RaycastHit2D raycast = Physics2D.Raycast(abilityEntity.position.value, Vector2.down, MaxDistanceRay, LayerManager.GroundMask);

            Vector3 carPosition = abilityEntity.target.value.position.value;
            // X and z come from the targeted car, and y comes from the ground under the rocket;
            // for example, a ground hit at y -2 with the car at (12, 1, 0) gives (12, -1.84, 0).
            Vector3 areaDamagePosition = new Vector3(abilityEntity.target.value.position.value.x, raycast.point.y + OffsetGroundY, carPosition.z);

            AbilityEntity areaDamageEntity = abilityContext.CreateEntity();
            areaDamageEntity.isAreaDamage = true;
            areaDamageEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.AtomicRocketAreaDamage]);
            areaDamageEntity.AddParent(SingletonMonoBehaviour<GameController>.Instance.Game, false);
            areaDamageEntity.AddPosition(areaDamagePosition);
            areaDamageEntity.AddAbilityHandler(abilityEntity);
            // Moves horizontally at the card level's speed and keeps the rocket's car as its own
            // target.
            areaDamageEntity.AddSpeed(atomicRocketAbilityInfo.speedMoveAreaDamage);
            areaDamageEntity.AddTarget(abilityEntity.target.value);
            areaDamageEntity.AddAbilityTrajectory(new HorizontalMoveTrajectory(false));
            // Adding AbilityTarget right after removing Target makes
            // TriggerAbilityByTargetRemovedSystem skip this rocket when it reacts to the removal.
            abilityEntity.RemoveTarget();
            abilityEntity.AddAbilityTarget(areaDamageEntity);
            abilityEntity.isAbilityTrajectoryLastCalculatePart = true;
        }
    }
}
