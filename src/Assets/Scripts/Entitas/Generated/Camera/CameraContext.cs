/// <summary>
/// Camera-context entity store set up with the camera component table. It keeps two flags, Main and
/// PostEffect, as unique markers. Each flag is found on its own entity through its group.
/// </summary>
public sealed class CameraContext : Entitas.Context<CameraEntity> {

    public CameraContext()
        : base(
            CameraComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Camera", CameraComponentsLookup.componentNames, CameraComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new CameraEntity()
        ) {
    }

    /// <summary>
    /// GetSingleEntity returns null when no entity has the flag and throws if more than one does.
    /// </summary>
    public CameraEntity mainEntity { get { return GetGroup(CameraMatcher.Main).GetSingleEntity(); } }

    public bool isMain {
        get { return mainEntity != null; }
        set {
            var entity = mainEntity;
            // Only a change of value acts: true creates a new entity holding the flag, and false
            // destroys the whole flagged entity, not just the flag.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isMain = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public CameraEntity postEffectEntity { get { return GetGroup(CameraMatcher.PostEffect).GetSingleEntity(); } }

    public bool isPostEffect {
        get { return postEffectEntity != null; }
        set {
            var entity = postEffectEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isPostEffect = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
