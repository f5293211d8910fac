/*
 * Bundles twelve sound systems into one Entitas feature that calls them in the order they are
 * added. Moving an Add call therefore changes which system sees each change first, and
 * DestroyStoppedSoundsSystem runs after all the others.
 */
using Entitas;

public sealed class SoundSystems : Feature {
    public SoundSystems(Contexts contexts, Services services) {
        Add(new SoundGroupsInitSystem(contexts, services));
        Add(new CheckChangeAudioSettingsSystem(contexts, services));
        Add(new GroupMuteChangeSystem(contexts, services));
        Add(new GroupPauseChangeSystem(contexts, services));
        Add(new AbilityPreparationSoundSystem(contexts, services));
        Add(new CheckDestroyAbilityHandlerSoundsSystem(contexts, services));
        Add(new CheckDestroyUiHandlerSoundsSystem(contexts, services));
        Add(new SoundViewSystem(contexts, services));
        Add(new SoundDelaySystem(contexts, services));
        Add(new SoundVolumeChangeSystem(contexts, services));
        Add(new SoundFinishedSystem(contexts, services));
        Add(new DestroyStoppedSoundsSystem(contexts, services));
    }
}
