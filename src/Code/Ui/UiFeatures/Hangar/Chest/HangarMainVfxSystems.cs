/*
 * Registers the three hangar chest effect systems, which run in the order they are added.
 */
using Entitas;

public sealed class HangarMainVfxSystems : Feature {
    public HangarMainVfxSystems(Contexts contexts, Services services) {
        Add(new CreateVfxHangarChestSystem(contexts, services));
        Add(new CheckOpenStateVfxHangarChestSystem(contexts, services));
        Add(new DestroyHangarVfxSystem(contexts, services));
    }
}
