/*
 * Groups tutorial systems: entity creation at init, end-of-frame removal of finished steps, then
 * step-specific tutorial systems.
 */
using Entitas;


public sealed class TutorialSystems : Feature {

    public TutorialSystems(Contexts contexts, Services services) {
        Add(new InitTutorialSystem(contexts, services));
        Add(new TutorialCleanupSystem(contexts, services));
        Add(new ModeSelectLockedTutorialSystem(contexts, services));
        Add(new ShellDustingTutorialSystem( contexts, services));
        Add(new ShellDustButtonTutorialSystem(contexts, services));
    }
}
