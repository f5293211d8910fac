/*
 * When a beacon effect's TimeRemaining is removed, replaces the effect with a short explosion VFX
 * entity and plays the explosion sound. The removal comes from ReduceElementTimeSystem once the
 * countdown reaches zero or below.
 */
using Entitas;

public sealed class BeaconMarkDestroyedEffectSystem : ReactiveSystem<AbilityEntity>
{
    private readonly AbilityContext abilityContext;
    private readonly SoundService soundService;

    public BeaconMarkDestroyedEffectSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        abilityContext = contexts.ability;
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.TimeRemaining.Removed());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // Handler and AbilityHandler must be present because Execute reads both view transforms;
        // the card check limits this system to beacon effects.
        return !entity.hasTimeRemaining && entity.isBeaconEffect && entity.hasCard && entity.card.type == CardType.Beacon && entity.hasAbilityHandler;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities)
    {
        for (var i = 0; i < entities.Count; i++)
        {
            AbilityEntity destroyedEffectEntity = abilityContext.CreateEntity();
            destroyedEffectEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.BeaconExplosion]);
            // The explosion lasts 1.5 seconds, and the flag set below makes
            // ReduceElementTimeSystem destroy it when that time runs out.
            destroyedEffectEntity.AddTimeRemaining(1.5f);
            destroyedEffectEntity.AddHandler(entities[i].handler.value);
            // Parented under the handler's view, but placed at the ability handler's view
            // position.
            destroyedEffectEntity.AddParent(entities[i].handler.value.view.value.Transform, false);
            destroyedEffectEntity.AddPosition(entities[i].abilityHandler.value.view.value.Transform.position);
            destroyedEffectEntity.isDestroyOnTimeRemainingRemove = true;
            // The expired beacon effect is destroyed as soon as its explosion exists, and the
            // sound plays once per effect.
            entities[i].isDestroyed = true;
            soundService.PlaySound("beacon_explosion");
        }
    }
}
