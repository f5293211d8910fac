/*
 * Mirrors a sound entity's state onto the AudioSource on the same GameObject. CreateListeners
 * subscribes to the entity's volume, mute, pitch, loop, pause, play, stop, delay-removed and
 * group-update events. It then applies mute, pause, volume and looping once, so the source matches
 * the entity at once. Mute, pause and volume merge the entity's own state with its optional target
 * group entity through OnGroupSoundUpdate. Update writes the source's real playing state back to
 * the entity. The AudioSource is fetched in Awake, and CreateListeners and every handler use it.
 */
using Entitas;
using UnityEngine;

public class SoundBehaviour : MonoBehaviour, IEventListener, 
    IGroupSoundUpdateListener,
    ISoundVolumeListener,
    ISoundMutedListener,
    ISoundMutedRemovedListener,
    ISoundPitchListener,
    ISoundLoopingListener,
    ISoundLoopingRemovedListener,
    ISoundPauseListener,
    ISoundPauseRemovedListener,
    ISoundPlayListener,
    ISoundStopListener,
    ISoundDelayRemovedListener
{
    private AudioSource audioSource;
    private SoundEntity soundEntity;

    public void CreateListeners(IEntity entity)
    {
        soundEntity = (SoundEntity) entity;
        
        soundEntity.AddGroupSoundUpdateListener(this);
        soundEntity.AddSoundVolumeListener(this);
        soundEntity.AddSoundMutedListener(this);
        soundEntity.AddSoundMutedRemovedListener(this);
        soundEntity.AddSoundPitchListener(this);
        soundEntity.AddSoundLoopingListener(this);
        soundEntity.AddSoundLoopingRemovedListener(this);
        soundEntity.AddSoundPauseListener(this);
        soundEntity.AddSoundPauseRemovedListener(this);
        soundEntity.AddSoundPlayListener(this);
        soundEntity.AddSoundStopListener(this);
        soundEntity.AddSoundDelayRemovedListener(this);
        
        OnGroupSoundUpdate(soundEntity, GroupSoundUpdateComponent.Type.Mute);
        OnGroupSoundUpdate(soundEntity, GroupSoundUpdateComponent.Type.Pause);
        OnGroupSoundUpdate(soundEntity, GroupSoundUpdateComponent.Type.Volume);
        audioSource.loop = soundEntity.isSoundLooping;
    }

    public void DestroyListeners()
    {
        
    }

    public void OnGroupSoundUpdate(SoundEntity entity, GroupSoundUpdateComponent.Type type)
    {
        // Null when the entity has no target group; the group checks below test for that.
        SoundEntity groupEntity = entity.hasSoundTargetGroup ? entity.soundTargetGroup.group : null; 
        switch (type)
        {
            case GroupSoundUpdateComponent.Type.Mute:
                // Muted if the service mutes this category (music or other sounds), if the group
                // is muted, or if the entity itself is muted.
                audioSource.mute = (entity.isSoundMusic 
                                       ? Services.sharedInstance.SoundService.IsMuteMusic 
                                        : Services.sharedInstance.SoundService.IsMuteSounds) || 
                                   (groupEntity != null && groupEntity.isSoundMuted) ||
                                   entity.isSoundMuted;
                break;
            case GroupSoundUpdateComponent.Type.Pause:
                // A paused group pauses the source even when the entity is not paused; UnPause
                // runs only when neither is paused.
                if (groupEntity != null && groupEntity.isSoundPause)
                {
                    audioSource.Pause();
                }
                else if(entity.isSoundPause)
                {
                    audioSource.Pause();
                }
                else
                {
                    audioSource.UnPause();
                }
                break;
            case GroupSoundUpdateComponent.Type.Volume:
                // With a group the volumes multiply: entity 0.5 and group 0.8 give 0.4. This
                // branch reads the group's volume, so a grouped entity's group must have one.
                audioSource.volume = !entity.hasSoundTargetGroup
                    ? entity.soundVolume.value
                    : entity.soundVolume.value * groupEntity.soundVolume.value;
                break;
        }
    }
    
    public void OnSoundVolume(SoundEntity entity, float value)
    {
        OnGroupSoundUpdate(entity, GroupSoundUpdateComponent.Type.Volume);
    }

    public void OnSoundMuted(SoundEntity entity)
    {
        OnGroupSoundUpdate(entity, GroupSoundUpdateComponent.Type.Mute);
    }

    public void OnSoundMutedRemoved(SoundEntity entity)
    {
        OnGroupSoundUpdate(entity, GroupSoundUpdateComponent.Type.Mute);
    }

    public void OnSoundPitch(SoundEntity entity, float value)
    {
        // Pitch goes straight to the source; the group plays no part in it.
        audioSource.pitch = value;
    }

    public void OnSoundLooping(SoundEntity entity)
    {
        audioSource.loop = true;
    }

    public void OnSoundLoopingRemoved(SoundEntity entity)
    {
        audioSource.loop = false;
    }

    public void OnSoundPause(SoundEntity entity)
    {
        OnGroupSoundUpdate(entity, GroupSoundUpdateComponent.Type.Pause);
    }

    public void OnSoundPauseRemoved(SoundEntity entity)
    {
        OnGroupSoundUpdate(entity, GroupSoundUpdateComponent.Type.Pause);
    }

    public void OnSoundPlay(SoundEntity entity)
    {
        audioSource.Play();
    }

    public void OnSoundStop(SoundEntity entity)
    {
        audioSource.Stop();
    }

    private void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }

    private void Update()
    {
        // Skipped before CreateListeners and while a delay is pending, so the entity's playing
        // flag is not synced during those times.
        if (soundEntity == null || soundEntity.hasSoundDelay)
        {
            return;
        }
        bool isCurrentlyPlaying = audioSource.isPlaying;
        // A paused AudioSource reports isPlaying as false. So while the entity or its group is
        // paused, no sync happens, which keeps the playing flag from being cleared by a pause.
        if (soundEntity.isSoundPlaying != isCurrentlyPlaying && 
            !soundEntity.isSoundPause &&
            !(soundEntity.hasSoundTargetGroup && soundEntity.soundTargetGroup.group.isSoundPause))
        {
            soundEntity.isSoundPlaying = audioSource.isPlaying;
        }
    }

    public void OnSoundDelayRemoved(SoundEntity entity)
    {
        // Playback held back by a delay starts when the delay component is removed.
        audioSource.Play();
    }
}
