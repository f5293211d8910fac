/*
 * When the Sounds or Music flag is added to or removed from a meta entity, replaces
 * GroupSoundUpdate with Mute on every music entity and every sound entity. Listeners on each of
 * those entities then receive a mute update.
 */
using System.Collections.Generic;
using Entitas;

public class CheckChangeAudioSettingsSystem : ReactiveSystem<MetaEntity>
{
    private readonly IGroup<SoundEntity> music;
    private readonly IGroup<SoundEntity> sounds;

    public CheckChangeAudioSettingsSystem(Contexts contexts, Services services) : base(contexts.meta)
    {
        music = contexts.sound.GetGroup(SoundMatcher.SoundMusic);
        sounds = contexts.sound.GetGroup(SoundMatcher.Sound);
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
    {
        return context.CreateCollector(MetaMatcher.Sounds.AddedOrRemoved(), MetaMatcher.Music.AddedOrRemoved());
    }

    protected override bool Filter(MetaEntity entity)
    {
        // Every change passes; Execute never reads the collected entities, it only needs to know
        // that a setting changed.
        return true;
    }

    protected override void Execute(List<MetaEntity> entities)
    {
        foreach (SoundEntity entity in music)
        {
            entity.ReplaceGroupSoundUpdate(GroupSoundUpdateComponent.Type.Mute);
        }

        foreach (SoundEntity entity in sounds)
        {
            entity.ReplaceGroupSoundUpdate(GroupSoundUpdateComponent.Type.Mute);
        }
    }
}
