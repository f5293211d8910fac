/*
 * When a car entity is flagged destroyed, sets SoundStop on every sound whose Handler refers to
 * that car.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CheckDestroyCarHandlerSoundsSystem : ReactiveSystem<CarEntity>
{
    private readonly IGroup<SoundEntity> carSounds;

    public CheckDestroyCarHandlerSoundsSystem(Contexts contexts, Services services) : base(contexts.car)
    {
        carSounds = contexts.sound.GetGroup(SoundMatcher.AllOf(SoundMatcher.Sound, SoundMatcher.Handler));
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        // Only the Destroyed flag being added triggers; clearing it does nothing.
        return context.CreateCollector(CarMatcher.Destroyed.Added());
    }

    protected override bool Filter(CarEntity entity)
    {
        return entity.isDestroyed;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        foreach (CarEntity carEntity in entities)
        {
            // Setting SoundStop does not change this group's membership, so the live group can be
            // iterated without a snapshot.
            foreach (SoundEntity sound in carSounds)
            {
                if (sound.handler.value == carEntity)
                {
                    sound.isSoundStop = true;
                }
            }
        }
    }
}
