using Entitas;

// The chest slots leave with the hangar; a chest being opened on the reward screen stays.
public sealed class TearDownHangarChestsSystem : ITearDownSystem {
    private readonly IGroup<MetaEntity> chestSlots;

    public TearDownHangarChestsSystem(Contexts contexts, Services services) {
        chestSlots = contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.SiblingIndex).NoneOf(MetaMatcher.StartOpenChest));
    }

    public void TearDown() {
        foreach (MetaEntity entity in chestSlots.GetEntities()) {
            entity.isDestroyed = true;
        }
    }
}
