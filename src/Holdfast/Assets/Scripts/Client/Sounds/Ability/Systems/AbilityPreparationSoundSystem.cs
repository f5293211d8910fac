/*
 * Plays a charge sound bound to the ability entity when it gains AbilityPreparation; only the
 * self-destruction and EMP cards have a sound here.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AbilityPreparationSoundSystem : ReactiveSystem<AbilityEntity>
{
    private readonly SoundService soundService;

    public AbilityPreparationSoundSystem(Contexts contexts, Services services)
        : base(contexts.ability)
    {
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.AbilityPreparation.Added());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // Checks the component again because it may have been removed between collection and
        // Execute.
        return entity.hasAbilityPreparation;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (AbilityEntity entity in entities)
        {
            // Card types other than these two leave the switch without playing anything.
            switch (entity.abilityPreparation.card)
            {
                case CardType.SelfDestruction:
                    soundService.PlaySoundAbility("self_destruction_charge_activated", entity);
                    break;
                case CardType.Emp:
                    soundService.PlaySoundAbility("emp_charge_activated", entity);
                    break;
            }
        }
    }
}
