/// <summary>
/// Sets up the Ua entity context from the lookup tables, numbering entities from 0 and giving each
/// a SafeAERC. UaSettings and UaTimeOffset work as flags kept on a single entity, which is read
/// through its matcher's group.
/// </summary>
public sealed class UaContext : Entitas.Context<UaEntity> {

    public UaContext() : base(
        UaComponentsLookup.TotalComponents,
        0,
        new Entitas.ContextInfo(
            "Ua",
            UaComponentsLookup.componentNames,
            UaComponentsLookup.componentTypes
        ),
        (Entitas.IEntity entity) => new Entitas.SafeAERC(entity),
        () => new UaEntity()) {
    }

    public UaEntity uaSettingsEntity { get { return GetGroup(UaMatcher.UaSettings).GetSingleEntity(); } }
    public bool isUaSettings {
        get { return uaSettingsEntity != null; }
        set {
            var entity = uaSettingsEntity;
            // Acts only when the requested state differs from the current one, so setting true
            // twice creates just one entity, and setting false when none exists does nothing.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isUaSettings = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public UaEntity uaTimeOffsetEntity { get { return GetGroup(UaMatcher.UaTimeOffset).GetSingleEntity(); } }
    public bool isUaTimeOffset {
        get { return uaTimeOffsetEntity != null; }
        set {
            var entity = uaTimeOffsetEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isUaTimeOffset = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
