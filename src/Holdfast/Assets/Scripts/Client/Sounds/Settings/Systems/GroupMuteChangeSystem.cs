/*
 * Reacts to SoundMuted being added to or removed from a sound entity and sends a Mute update to
 * the affected group. The Music category reaches every music entity; other categories reach sound
 * entities chosen by category.
 */
using System.Collections.Generic;
using Entitas;

public class GroupMuteChangeSystem : ReactiveSystem<SoundEntity>
{
    private readonly IGroup<SoundEntity> music;
    private readonly IGroup<SoundEntity> sounds;

    public GroupMuteChangeSystem(Contexts contexts, Services services) : base(contexts.sound)
    {
        music = contexts.sound.GetGroup(SoundMatcher.SoundMusic);
        sounds = contexts.sound.GetGroup(SoundMatcher.Sound);
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context)
    {
        return context.CreateCollector(SoundMatcher.SoundMuted.AddedOrRemoved());
    }

    protected override bool Filter(SoundEntity entity)
    {
        return true;
    }

    protected override void Execute(List<SoundEntity> entities)
    {
        foreach (SoundEntity entity in entities)
        {
            if (entity.soundCategory.value == SoundCategoryType.Music)
            {
                foreach (SoundEntity group in music)
                {
                    group.ReplaceGroupSoundUpdate(GroupSoundUpdateComponent.Type.Mute);
                }
                // A change to music touches only the music group and skips the loop over sounds.
                continue;
            }

            foreach (SoundEntity group in sounds)
            {
                // The general Sound category reaches every sound; any other category reaches only
                // sounds of that same category, so toggling such a category leaves the rest alone.
                if (entity.soundCategory.value != SoundCategoryType.Sound && entity.soundCategory.value != group.soundCategory.value)
                    continue;
                
                group.ReplaceGroupSoundUpdate(GroupSoundUpdateComponent.Type.Mute);
            }
        }
    }
}
