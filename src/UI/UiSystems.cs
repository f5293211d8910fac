/*
 * Collects eight UI systems into one Entitas feature, which runs them in the order they are added.
 * The four handled-entity destroy systems therefore run last.
 */
using Entitas;

public sealed class UiSystems : Feature {
    public UiSystems(Contexts contexts, Services services) {
        Add(new BlockUserTouchSystem(contexts, services));
        Add(new UiDelayTimeReduceSystem(contexts, services));
        Add(new BlurSwitchSystem(contexts, services));
        Add(new PostEffectParentSystem(contexts, services));
        Add(new DestroyUiHandledEntitiesSystem(contexts, services));
        Add(new DestroyCardHandledEntitiesSystem(contexts, services));
        Add(new DestroyShellHandledEntitiesSystem(contexts, services));
        Add(new DestroyShopCardHandledEntitiesSystem(contexts, services));
    }
}
