/*
 * When an ability entity is flagged destroyed, sets SoundStop on every sound whose AbilityHandler
 * refers to that entity, so sounds bound to an ability stop along with it.
 */
using System.Collections.Generic;
using Entitas;

public class CheckDestroyAbilityHandlerSoundsSystem : ReactiveSystem<AbilityEntity>
{
    private readonly IGroup<SoundEntity> carSounds;

    public CheckDestroyAbilityHandlerSoundsSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        carSounds = contexts.sound.GetGroup(SoundMatcher.AllOf(SoundMatcher.Sound, SoundMatcher.AbilityHandler));
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.Destroyed.Added());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return entity.isDestroyed;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (AbilityEntity abilityEntity in entities)
        {
            foreach (SoundEntity sound in carSounds)
            {
                // A reference comparison; each destroyed ability scans the whole handler-sound
                // group, so the cost grows with both counts.
                if (sound.abilityHandler.value == abilityEntity)
                {
                    sound.isSoundStop = true;
                }
            }
        }
    }
}
