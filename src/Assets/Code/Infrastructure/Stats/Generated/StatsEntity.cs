/*
 * Adds four on/off properties to UaEntity, each backed by a data-less component at a
 * UaComponentsLookup index. Reading one tests whether the component is present, and setting it
 * adds or removes that component. When adding, a component is taken from the entity's pool for
 * that index if the pool holds one. Otherwise a single static instance, shared by all entities, is
 * used; the setters never write any field on it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed partial class UaEntity {

    /// <summary>
    /// Shared fallback instance for isAnnouncersDisabled; every entity that sets the flag while the
    /// pool is empty holds this same object.
    /// </summary>
    static readonly AnnouncersDisabledComponent announcersDisabledComponent = new AnnouncersDisabledComponent();

    public bool isAnnouncersDisabled {
        get { return HasComponent(UaComponentsLookup.AnnouncersDisabled); }
        set {
            // Writing the current value does nothing: true on an entity that already has the
            // component, or false on one that lacks it, never reaches AddComponent or
            // RemoveComponent, which Entitas treats as errors in those cases.
            if (value != isAnnouncersDisabled) {
                var index = UaComponentsLookup.AnnouncersDisabled;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Prefers a pooled instance, such as one left by an earlier removal, before
                    // falling back to the shared static one.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : announcersDisabledComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly CarUiDisabledComponent carUiDisabledComponent = new CarUiDisabledComponent();

    /// <summary>
    /// Same add-or-remove pattern as isAnnouncersDisabled, keyed by CarUiDisabled; the next two
    /// properties repeat it for HangarLeftUiDisabled and IngameUiDisabled.
    /// </summary>
    public bool isCarUiDisabled {
        get { return HasComponent(UaComponentsLookup.CarUiDisabled); }
        set {
            if (value != isCarUiDisabled) {
                var index = UaComponentsLookup.CarUiDisabled;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : carUiDisabledComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly HangarLeftUiDisabledComponent hangarLeftUiDisabledComponent = new HangarLeftUiDisabledComponent();

    public bool isHangarLeftUiDisabled {
        get { return HasComponent(UaComponentsLookup.HangarLeftUiDisabled); }
        set {
            if (value != isHangarLeftUiDisabled) {
                var index = UaComponentsLookup.HangarLeftUiDisabled;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : hangarLeftUiDisabledComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly IngameUiDisabledComponent ingameUiDisabledComponent = new IngameUiDisabledComponent();

    public bool isIngameUiDisabled {
        get { return HasComponent(UaComponentsLookup.IngameUiDisabled); }
        set {
            if (value != isIngameUiDisabled) {
                var index = UaComponentsLookup.IngameUiDisabled;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : ingameUiDisabledComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
