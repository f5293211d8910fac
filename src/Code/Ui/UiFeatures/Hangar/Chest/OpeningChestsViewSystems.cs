/*
 * Groups the hangar chest systems in order: slot creation, unlock on time validation, the unlock
 * countdown and slot teardown.
 */
using Entitas;

public sealed class OpeningChestsViewSystems : Feature {
    public OpeningChestsViewSystems(Contexts contexts, Services services) {
        Add(new InitHangarChestsSystem(contexts, services));
        Add(new HangarChestUnlockSystem(contexts, services));
        Add(new HangarChestTimeRemainingSystem(contexts, services));
        Add(new TearDownHangarChestsSystem(contexts, services));
    }
}
