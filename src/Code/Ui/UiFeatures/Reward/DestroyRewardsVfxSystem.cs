/*
 * On teardown, flags every ui entity carrying the vfx flag as destroyed, rather than destroying it
 * right away.
 */
using Entitas;

public sealed class DestroyRewardsVfxSystem : ITearDownSystem {
    private readonly IGroup<UiEntity> vfxEntities;

    public DestroyRewardsVfxSystem(Contexts contexts, Services services) {
        vfxEntities = contexts.ui.GetGroup(UiMatcher.UiVfx);
    }

    public void TearDown() {
        foreach (UiEntity entity in vfxEntities.GetEntities()) {
            entity.isDestroyed = true;
        }
    }
}
