/// <summary>
/// Holds all Shop entities and is built from the generated component count, names and types in
/// ShopComponentsLookup. For each of five flag components it offers a pair of accessors. The
/// *Entity getter finds the lone flagged entity through a cached ShopMatcher group. The bool
/// property reports whether that entity exists, and on change either creates a new flagged entity
/// or destroys the existing one.
/// </summary>
public sealed class ShopContext : Entitas.Context<ShopEntity> {

    /// <summary>
    /// Gives the base context the component count, creation indices starting at 0, the name and
    /// type tables, a SafeAERC reference counter for each entity and a factory for plain ShopEntity
    /// objects.
    /// </summary>
    public ShopContext() : base(ShopComponentsLookup.TotalComponents, 0, new Entitas.ContextInfo("Shop", ShopComponentsLookup.componentNames, ShopComponentsLookup.componentTypes), (entity) => new Entitas.SafeAERC(entity), () => new ShopEntity()) {
    }

    /// <summary>
    /// GetSingleEntity yields null when no entity has FreeCard and throws when more than one does.
    /// </summary>
    public ShopEntity freeCardEntity { get { return GetGroup(ShopMatcher.FreeCard).GetSingleEntity(); } }
    public bool isFreeCard {
        get {
            return freeCardEntity != null;
        }
        set {
            var entity = freeCardEntity;
            // Acts only when the requested value differs from current presence. Example:
            // isFreeCard = true twice creates one entity, because the second call already finds
            // it.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isFreeCard = true;
                } else {
                    // Destroys the whole entity, not just the flag, so any other components added
                    // to it are lost too.
                    entity.Destroy();
                }
            }
        }
    }

    public ShopEntity freeChestEntity { get { return GetGroup(ShopMatcher.FreeChest).GetSingleEntity(); } }
    public bool isFreeChest {
        get {
            return freeChestEntity != null;
        }
        set {
            var entity = freeChestEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isFreeChest = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public ShopEntity freeCoinsEntity { get { return GetGroup(ShopMatcher.FreeCoins).GetSingleEntity(); } }
    public bool isFreeCoins {
        get {
            return freeCoinsEntity != null;
        }
        set {
            var entity = freeCoinsEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isFreeCoins = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public ShopEntity freeGemsEntity { get { return GetGroup(ShopMatcher.FreeGems).GetSingleEntity(); } }
    public bool isFreeGems {
        get {
            return freeGemsEntity != null;
        }
        set {
            var entity = freeGemsEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isFreeGems = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Same find, create or destroy steps as isFreeCard, keyed on the Selected flag.
    /// </summary>
    public ShopEntity selectedEntity { get { return GetGroup(ShopMatcher.Selected).GetSingleEntity(); } }
    public bool isSelected {
        get {
            return selectedEntity != null;
        }
        set {
            var entity = selectedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isSelected = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
