/*
 * Groups the reward vfx systems: delayed asset loading, timed destruction, then teardown of the
 * vfx that remain.
 */
using Entitas;

public sealed class RewardsVfxSystems : Feature {
    public RewardsVfxSystems(Contexts contexts, Services services) {
        Add(new UiVfxAssetDelaySystem(contexts, services));
        Add(new UiVfxTimeToDestroySystem(contexts, services));
        Add(new DestroyRewardsVfxSystem(contexts, services));
    }
}
