/*
 * When a rocket-type ability entity gets Hit or Trigger, this plays the explosion sound for its
 * card type, spawns a short-lived explosion effect at the rocket's position and marks the rocket
 * destroyed. The effect is parented to the target car's view transform when the rocket has a
 * target, otherwise to the game root. Card types not listed in the switch get no sound or effect,
 * but they are still destroyed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class RocketBangSystem : ReactiveSystem<AbilityEntity>
{
    private readonly SoundService soundService;

    public RocketBangSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        // Either Hit or Trigger being added collects the entity; an entity that gains both is
        // still processed once.
        return context.CreateCollector(AbilityMatcher.Hit.Added(), AbilityMatcher.Trigger.Added());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // Card is required for the switch below; grenades qualify through GrenadeElement.
        return entity.hasCard && (entity.isHit || entity.isTrigger) &&
               (entity.isRocketElement || entity.isRocketSwarmElement || entity.isFrozenRocketElement ||
                entity.isSmartRocketElement || entity.isAtomicRocketElement || entity.hasGrenadeElement);
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (AbilityEntity rocket in entities)
        {
            // Without a target, the effect goes under the GameController's Game transform.
            Transform parent = !rocket.hasTarget
                ? SingletonMonoBehaviour<GameController>.Instance.Game
                : rocket.target.value.view.value.Transform;
            AbilityVfxType? vfxBang = null;

            switch (rocket.card.type)
            {
                case CardType.FrozenRocket:
                    soundService.PlaySound("frozen_rocket_explosion");
                    vfxBang = AbilityVfxType.FrozenRocketBang;
                    break;
                case CardType.AtomicRocket:
                    // Atomic rockets use the heavier sound and the swarm effect only on Hit; a
                    // Trigger without Hit gets the plain rocket sound and effect.
                    var sound = rocket.isHit ? "atomic_rocket_explosion" : "rocket_explosion";
                    soundService.PlaySound(sound);
                    vfxBang = rocket.isHit ? AbilityVfxType.RocketSwarmBang : AbilityVfxType.RocketBang;
                    break;
                case CardType.Rocket:
                    soundService.PlaySound("rocket_explosion");
                    vfxBang = AbilityVfxType.RocketBang;
                    break;
                case CardType.RocketSwarm:
                    soundService.PlaySound("rocket_swarm_explosion");
                    vfxBang = AbilityVfxType.RocketSwarmBang;
                    break;
                case CardType.SmartRocket:
                    soundService.PlaySound("smart_rocket_explosion");
                    vfxBang = AbilityVfxType.RocketBang;
                    break;
                case CardType.Grenade:
                    soundService.PlaySound("grenade_explosion");
                    vfxBang = AbilityVfxType.GrenadeBang;
                    break;
            }

            if (vfxBang != null)
            {
                AbilityEntity abilityEntity = Contexts.sharedInstance.ability.CreateEntity();
                // The effect entity lives for 2.5 seconds of TimeRemaining and is destroyed when
                // that component is removed.
                abilityEntity.AddTimeRemaining(2.5f);
                abilityEntity.AddAsset(Data.Assets.abilityVfx[vfxBang.Value]);
                abilityEntity.AddParent(parent, true);
                abilityEntity.AddPosition(rocket.position.value);
                abilityEntity.isDestroyOnTimeRemainingRemove = true;
                abilityEntity.isPoolView = true;
            }
            // RocketDamageSystem runs earlier in the rocket feature on the same Hit, so damage is
            // already applied when the rocket is destroyed here.
            rocket.isDestroyed = true;
        }
    }
}
