/*
 * When a UI entity is flagged destroyed, sets SoundStop on every sound whose UiHandler refers to
 * it, so UI-bound sounds stop along with their owner.
 */
using System.Collections.Generic;
using Entitas;

public class CheckDestroyUiHandlerSoundsSystem : ReactiveSystem<UiEntity>
{
    private readonly IGroup<SoundEntity> uiSounds;

    public CheckDestroyUiHandlerSoundsSystem(Contexts contexts, Services services) : base(contexts.ui)
    {
        uiSounds = contexts.sound.GetGroup(SoundMatcher.AllOf(SoundMatcher.Sound, SoundMatcher.UiHandler));
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        return context.CreateCollector(UiMatcher.Destroyed.Added());
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.isDestroyed;
    }

    protected override void Execute(List<UiEntity> entities)
    {
        foreach (UiEntity uiEntity in entities)
        {
            foreach (SoundEntity sound in uiSounds)
            {
                // A reference comparison on the handler field; the group keeps its members because
                // SoundStop is not part of its matcher.
                if (sound.uiHandler.handler == uiEntity)
                {
                    sound.isSoundStop = true;
                }
            }
        }
    }
}
