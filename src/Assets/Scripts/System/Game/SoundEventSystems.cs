/*
 * Gathers the sound context's event systems into one Entitas feature. These cover handler removal,
 * position, delay, looping, muting, pausing, pitch, play, stop, volume, timers and UI handlers.
 * They run in the order they are added.
 */
using Entitas;

public sealed class SoundEventSystems : Feature
{
    public SoundEventSystems(Contexts contexts)
    {
        Add(new SoundAbilityHandlerRemovedEventSystem(contexts));
        Add(new GroupSoundUpdateEventSystem(contexts));
        Add(new SoundHandlerRemovedEventSystem(contexts));
        Add(new SoundParentEventSystem(contexts));
        Add(new SoundPositionEventSystem(contexts));
        // Only the removal of Delay is reported, because no system for its addition is registered
        // in this feature.
        Add(new SoundDelayRemovedEventSystem(contexts));
        Add(new SoundLoopingEventSystem(contexts));
        Add(new SoundLoopingRemovedEventSystem(contexts));
        Add(new SoundMutedEventSystem(contexts));
        Add(new SoundMutedRemovedEventSystem(contexts));
        Add(new SoundPauseEventSystem(contexts));
        Add(new SoundPauseRemovedEventSystem(contexts));
        Add(new SoundPitchEventSystem(contexts));
        Add(new SoundPlayEventSystem(contexts));
        Add(new SoundStopEventSystem(contexts));
        Add(new SoundVolumeEventSystem(contexts));
        Add(new SoundTimeRemainingEventSystem(contexts));
        Add(new SoundTimeRemainingRemovedEventSystem(contexts));
        Add(new SoundAnyUiHandlerEventSystem(contexts));
        Add(new SoundUiHandlerEventSystem(contexts));
    }
}
