/// <summary>
/// Holds all Stats entities and gives named access to the components meant to exist on a single
/// entity. Each accessor gets the cached group for its StatsMatcher and calls GetSingleEntity,
/// which yields null when nothing matches and throws when more than one entity matches. Flag
/// properties such as isBotsDestroyed create or destroy a dedicated entity to match the requested
/// value. The value components CardsInMatchUsed and Users are handled through Set, Replace and
/// Remove methods that keep at most one carrier entity. Every lookup reads group membership, so
/// entities created outside these members still count toward the single-entity rule.
/// </summary>
public sealed class StatsContext : Entitas.Context<StatsEntity> {

    /// <summary>
    /// Each entity gets 26 component slots, one for every index StatsMatcher refers to. Creation
    /// indices start at 0, and names and types for debugging come from StatsComponentsLookup.
    /// SafeAERC is the entity reference counter, and the last lambda builds each new StatsEntity.
    /// </summary>
    public StatsContext() : base(26, 0, new Entitas.ContextInfo("Stats", StatsComponentsLookup.componentNames, StatsComponentsLookup.componentTypes), (entity) => new Entitas.SafeAERC(entity), () => new StatsEntity()) {
    }

    /// <summary>
    /// Returns null when no entity carries BotsDestroyed. GetSingleEntity throws if a second entity
    /// gets the flag by another route.
    /// </summary>
    public StatsEntity botsDestroyedEntity { get { return GetGroup(StatsMatcher.BotsDestroyed).GetSingleEntity(); } }

    public bool isBotsDestroyed {
        // The flag counts as set whenever a carrier entity exists; the component itself holds no
        // data.
        get { return botsDestroyedEntity != null; }
        set {
            var entity = botsDestroyedEntity;
            // Acts only on a real change. Setting true twice creates one entity, and setting false
            // with no carrier does nothing.
            if (value != (entity != null)) {
                if (value) {
                    // The new entity is made only to carry this flag.
                    CreateEntity().isBotsDestroyed = true;
                } else {
                    // Clearing destroys the whole entity, so any other components added to it are
                    // lost as well.
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Same toggle pattern as isBotsDestroyed, keyed on the BucksSpend matcher.
    /// </summary>
    public StatsEntity bucksSpendEntity { get { return GetGroup(StatsMatcher.BucksSpend).GetSingleEntity(); } }

    public bool isBucksSpend {
        get { return bucksSpendEntity != null; }
        set {
            var entity = bucksSpendEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isBucksSpend = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public StatsEntity cardsInMatchUsedEntity { get { return GetGroup(StatsMatcher.CardsInMatchUsed).GetSingleEntity(); } }
    /// <summary>
    /// Dereferences the entity directly, so it throws NullReferenceException when none exists;
    /// check hasCardsInMatchUsed first.
    /// </summary>
    public CardsInMatchUsedComponent cardsInMatchUsed { get { return cardsInMatchUsedEntity.cardsInMatchUsed; } }
    public bool hasCardsInMatchUsed { get { return cardsInMatchUsedEntity != null; } }

    public StatsEntity SetCardsInMatchUsed(int newValue) {
        // Refuses a second carrier, because GetSingleEntity would then throw on every later
        // lookup.
        if (hasCardsInMatchUsed) {
            throw new Entitas.EntitasException("Could not set CardsInMatchUsed!\n" + this + " already has an entity with CardsInMatchUsedComponent!",
                "You should check if the context already has a cardsInMatchUsedEntity before setting it or use context.ReplaceCardsInMatchUsed().");
        }
        // Creates the entity first and then adds the component, so the entity joins the
        // CardsInMatchUsed group only at AddCardsInMatchUsed.
        var entity = CreateEntity();
        entity.AddCardsInMatchUsed(newValue);
        return entity;
    }

    /// <summary>
    /// Upserts the value. The first call with 3 creates an entity holding 3; a later call with 5
    /// replaces the value on that same entity.
    /// </summary>
    public void ReplaceCardsInMatchUsed(int newValue) {
        var entity = cardsInMatchUsedEntity;
        if (entity == null) {
            entity = SetCardsInMatchUsed(newValue);
        } else {
            // Replacing on the existing entity keeps its identity, so anything already holding
            // this entity sees the new value.
            entity.ReplaceCardsInMatchUsed(newValue);
        }
    }

    public void RemoveCardsInMatchUsed() {
        // Destroys the carrier entity instead of only removing the component. It throws
        // NullReferenceException when no carrier exists.
        cardsInMatchUsedEntity.Destroy();
    }

    /// <summary>
    /// Flag accessor with the same create/destroy behaviour as the others; none of these flag
    /// entities carry a number.
    /// </summary>
    public StatsEntity carJumpCountEntity { get { return GetGroup(StatsMatcher.CarJumpCount).GetSingleEntity(); } }

    public bool isCarJumpCount {
        get { return carJumpCountEntity != null; }
        set {
            var entity = carJumpCountEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isCarJumpCount = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public StatsEntity characterDanceCountEntity { get { return GetGroup(StatsMatcher.CharacterDanceCount).GetSingleEntity(); } }

    public bool isCharacterDanceCount {
        get { return characterDanceCountEntity != null; }
        set {
            var entity = characterDanceCountEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isCharacterDanceCount = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public StatsEntity coinsSpendEntity { get { return GetGroup(StatsMatcher.CoinsSpend).GetSingleEntity(); } }

    public bool isCoinsSpend {
        get { return coinsSpendEntity != null; }
        set {
            var entity = coinsSpendEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isCoinsSpend = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Like every flag here, GetGroup returns the group for this matcher, so repeated reads cost
    /// one group fetch and one single-entity check.
    /// </summary>
    public StatsEntity copsDestroyedEntity { get { return GetGroup(StatsMatcher.CopsDestroyed).GetSingleEntity(); } }

    public bool isCopsDestroyed {
        get { return copsDestroyedEntity != null; }
        set {
            var entity = copsDestroyedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isCopsDestroyed = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public StatsEntity countRaceEntity { get { return GetGroup(StatsMatcher.CountRace).GetSingleEntity(); } }

    public bool isCountRace {
        get { return countRaceEntity != null; }
        set {
            var entity = countRaceEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isCountRace = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// FirstPlaceRaceCount and FirstPlaceRaceCountInDay are separate components with separate
    /// carrier entities.
    /// </summary>
    public StatsEntity firstPlaceRaceCountEntity { get { return GetGroup(StatsMatcher.FirstPlaceRaceCount).GetSingleEntity(); } }

    public bool isFirstPlaceRaceCount {
        get { return firstPlaceRaceCountEntity != null; }
        set {
            var entity = firstPlaceRaceCountEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isFirstPlaceRaceCount = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public StatsEntity firstPlaceRaceCountInDayEntity { get { return GetGroup(StatsMatcher.FirstPlaceRaceCountInDay).GetSingleEntity(); } }

    public bool isFirstPlaceRaceCountInDay {
        get { return firstPlaceRaceCountInDayEntity != null; }
        set {
            var entity = firstPlaceRaceCountInDayEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isFirstPlaceRaceCountInDay = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public StatsEntity gemsSpendEntity { get { return GetGroup(StatsMatcher.GemsSpend).GetSingleEntity(); } }

    public bool isGemsSpend {
        get { return gemsSpendEntity != null; }
        set {
            var entity = gemsSpendEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isGemsSpend = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public StatsEntity missionsCompletedCountEntity { get { return GetGroup(StatsMatcher.MissionsCompletedCount).GetSingleEntity(); } }

    public bool isMissionsCompletedCount {
        get { return missionsCompletedCountEntity != null; }
        set {
            var entity = missionsCompletedCountEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isMissionsCompletedCount = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public StatsEntity openedChestsEntity { get { return GetGroup(StatsMatcher.OpenedChests).GetSingleEntity(); } }

    public bool isOpenedChests {
        get { return openedChestsEntity != null; }
        set {
            var entity = openedChestsEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isOpenedChests = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public StatsEntity purchaseCountEntity { get { return GetGroup(StatsMatcher.PurchaseCount).GetSingleEntity(); } }

    public bool isPurchaseCount {
        get { return purchaseCountEntity != null; }
        set {
            var entity = purchaseCountEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isPurchaseCount = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Toggle accessor; the setter compares current presence with the requested value before
    /// creating or destroying anything.
    /// </summary>
    public StatsEntity sessionsCountEntity { get { return GetGroup(StatsMatcher.SessionsCount).GetSingleEntity(); } }

    public bool isSessionsCount {
        get { return sessionsCountEntity != null; }
        set {
            var entity = sessionsCountEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isSessionsCount = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public StatsEntity usersEntity { get { return GetGroup(StatsMatcher.Users).GetSingleEntity(); } }
    /// <summary>
    /// Throws NullReferenceException when hasUsers is false, because it reads through the entity
    /// without a check.
    /// </summary>
    public UsersComponent users { get { return usersEntity.users; } }
    public bool hasUsers { get { return usersEntity != null; } }

    /// <summary>
    /// Fails with EntitasException if a Users carrier already exists; use ReplaceUsers to overwrite
    /// safely.
    /// </summary>
    public StatsEntity SetUsers(int newValue) {
        if (hasUsers) {
            throw new Entitas.EntitasException("Could not set Users!\n" + this + " already has an entity with UsersComponent!",
                "You should check if the context already has a usersEntity before setting it or use context.ReplaceUsers().");
        }
        var entity = CreateEntity();
        entity.AddUsers(newValue);
        return entity;
    }

    /// <summary>
    /// Goes through SetUsers when no carrier exists, so the create path and the replace path both
    /// end with one entity holding newValue.
    /// </summary>
    public void ReplaceUsers(int newValue) {
        var entity = usersEntity;
        if (entity == null) {
            entity = SetUsers(newValue);
        } else {
            entity.ReplaceUsers(newValue);
        }
    }

    /// <summary>
    /// Removes the value by destroying its entity, so other components on that entity go with it;
    /// calling it with no carrier throws.
    /// </summary>
    public void RemoveUsers() {
        usersEntity.Destroy();
    }

    /// <summary>
    /// Last flag accessor. Its group comes from StatsMatcher.VideoWatched, which is built lazily on
    /// first use.
    /// </summary>
    public StatsEntity videoWatchedEntity { get { return GetGroup(StatsMatcher.VideoWatched).GetSingleEntity(); } }

    public bool isVideoWatched {
        get { return videoWatchedEntity != null; }
        set {
            var entity = videoWatchedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isVideoWatched = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
