/// <summary>
/// An Entitas context for Meta entities that also offers accessors for components kept on at most
/// one entity. For each such component it finds the single entity in that component's group. Valued
/// components get a getter, a has-check, and Set, Replace and Remove methods. Flag components get
/// one bool property that creates or destroys the holding entity. The constructor supplies the
/// component count, the lookup arrays, SafeAERC retain tracking and the entity factory.
/// </summary>
public sealed class MetaContext : Entitas.Context<MetaEntity> {

    /// <summary>
    /// The base constructor takes the total component count, which must match
    /// MetaComponentsLookup.TotalComponents, and a starting creation index of 0. It also takes a
    /// ContextInfo built from the lookup arrays, so debug names and types line up with the
    /// component indices.
    /// </summary>
    public MetaContext() : base(65, 0, new Entitas.ContextInfo("Meta", MetaComponentsLookup.componentNames, MetaComponentsLookup.componentTypes), new System.Func<Entitas.IEntity, Entitas.IAERC>((Entitas.IEntity entity) => 
    {
        // SafeAERC records each owner that retains an entity rather than keeping a bare count.
        // Mismatched retain and release calls therefore surface as errors.
        return new Entitas.SafeAERC(entity);
    }), new System.Func<MetaEntity>(() =>
    {
        // The base context calls this factory only when it has no pooled, previously destroyed
        // entity to reuse.
        return new MetaEntity();
    })) {
    }

    /// <summary>
    /// GetSingleEntity returns null for an empty group and throws if the group holds more than one
    /// entity. Every has- and is- check in this class relies on that.
    /// </summary>
    public MetaEntity chestsGiveInfoEntity { get { return base.GetGroup(MetaMatcher.ChestsGiveInfo).GetSingleEntity(); } }

    /// <summary>
    /// Reading this while no entity has the component dereferences null, so check hasChestsGiveInfo
    /// first.
    /// </summary>
    public ChestsGiveInfoComponent chestsGiveInfo { get { return chestsGiveInfoEntity.chestsGiveInfo; } }

    public bool hasChestsGiveInfo { get { return chestsGiveInfoEntity != null; } }

    /// <summary>
    /// Set enforces uniqueness: it throws if an entity already has the component, and otherwise
    /// creates a new entity carrying only this component.
    /// </summary>
    public MetaEntity SetChestsGiveInfo(ChestsGiveInfo newValue) {
        if (hasChestsGiveInfo) {
            throw new Entitas.EntitasException("Could not set ChestsGiveInfo!\n" + this + " already has an entity with ChestsGiveInfoComponent!",
                "You should check if the context already has a chestsGiveInfoEntity before setting it or use context.ReplaceChestsGiveInfo().");
        }
        var entity = CreateEntity();
        entity.AddChestsGiveInfo(newValue);
        return entity;
    }

    /// <summary>
    /// Replace works whether or not the component exists. With no holder it goes through Set, and
    /// otherwise it replaces the value on the existing entity, which notifies that entity's groups.
    /// </summary>
    public void ReplaceChestsGiveInfo(ChestsGiveInfo newValue) {
        var entity = chestsGiveInfoEntity;
        if (entity == null) {
            entity = SetChestsGiveInfo(newValue);
        } else {
            entity.ReplaceChestsGiveInfo(newValue);
        }
    }

    /// <summary>
    /// This destroys the whole holding entity, not just the component. With no holder it
    /// dereferences null.
    /// </summary>
    public void RemoveChestsGiveInfo() {
        chestsGiveInfoEntity.Destroy();
    }

    public MetaEntity coinsEntity { get { return base.GetGroup(MetaMatcher.Coins).GetSingleEntity(); } }

    /// <summary>
    /// Setting the value to the current state does nothing. If isCoins is false and is set to true,
    /// value != (entity != null) evaluates true != false, so a new flagged entity is created.
    /// Setting it to false destroys the flagged entity along with anything else on it.
    /// </summary>
    public bool isCoins {
        get { return coinsEntity != null; }
        set {
            var entity = coinsEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isCoins = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity gearsEntity { get { return base.GetGroup(MetaMatcher.Gears).GetSingleEntity(); } }

    /// <summary>
    /// Same create-or-destroy flag pattern as isCoins, applied to the Gears group.
    /// </summary>
    public bool isGears {
        get { return gearsEntity != null; }
        set {
            var entity = gearsEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isGears = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity gemsEntity { get { return base.GetGroup(MetaMatcher.Gems).GetSingleEntity(); } }

    /// <summary>
    /// Same flag pattern, applied to the Gems group.
    /// </summary>
    public bool isGems {
        get { return gemsEntity != null; }
        set {
            var entity = gemsEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isGems = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity internetAvailableEntity { get { return base.GetGroup(MetaMatcher.InternetAvailable).GetSingleEntity(); } }

    /// <summary>
    /// Setting this to false destroys the flag's entity rather than just clearing the flag.
    /// </summary>
    public bool isInternetAvailable {
        get { return internetAvailableEntity != null; }
        set {
            var entity = internetAvailableEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isInternetAvailable = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity musicEntity { get { return base.GetGroup(MetaMatcher.Music).GetSingleEntity(); } }

    /// <summary>
    /// This throws on a null entity when hasMusic is false.
    /// </summary>
    public MusicComponent music { get { return musicEntity.music; } }

    public bool hasMusic { get { return musicEntity != null; } }

    /// <summary>
    /// Like SetChestsGiveInfo, this throws rather than overwriting an existing holder; use
    /// ReplaceMusic to update.
    /// </summary>
    public MetaEntity SetMusic(bool newIsSelected) {
        if (hasMusic) {
            throw new Entitas.EntitasException("Could not set Music!\n" + this + " already has an entity with MusicComponent!",
                "You should check if the context already has a musicEntity before setting it or use context.ReplaceMusic().");
        }
        var entity = CreateEntity();
        entity.AddMusic(newIsSelected);
        return entity;
    }

    public void ReplaceMusic(bool newIsSelected) {
        var entity = musicEntity;
        if (entity == null) {
            entity = SetMusic(newIsSelected);
        } else {
            entity.ReplaceMusic(newIsSelected);
        }
    }

    /// <summary>
    /// This destroys the holding entity and fails when there is none.
    /// </summary>
    public void RemoveMusic() {
        musicEntity.Destroy();
    }

    public MetaEntity notificationEntity { get { return base.GetGroup(MetaMatcher.Notification).GetSingleEntity(); } }

    public NotificationComponent notification { get { return notificationEntity.notification; } }

    public bool hasNotification { get { return notificationEntity != null; } }

    /// <summary>
    /// Set, Replace and Remove for Notification follow the same uniqueness rules as Music.
    /// </summary>
    public MetaEntity SetNotification(bool newIsSelected) {
        if (hasNotification) {
            throw new Entitas.EntitasException("Could not set Notification!\n" + this + " already has an entity with NotificationComponent!",
                "You should check if the context already has a notificationEntity before setting it or use context.ReplaceNotification().");
        }
        var entity = CreateEntity();
        entity.AddNotification(newIsSelected);
        return entity;
    }

    public void ReplaceNotification(bool newIsSelected) {
        var entity = notificationEntity;
        if (entity == null) {
            entity = SetNotification(newIsSelected);
        } else {
            entity.ReplaceNotification(newIsSelected);
        }
    }

    public void RemoveNotification() {
        notificationEntity.Destroy();
    }

    public MetaEntity rankEntity { get { return base.GetGroup(MetaMatcher.Rank).GetSingleEntity(); } }

    /// <summary>
    /// Same flag pattern as isCoins, applied to the Rank group.
    /// </summary>
    public bool isRank {
        get { return rankEntity != null; }
        set {
            var entity = rankEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isRank = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity resultScreenChestEntity { get { return base.GetGroup(MetaMatcher.ResultScreenChest).GetSingleEntity(); } }

    public ResultScreenChestComponent resultScreenChest { get { return resultScreenChestEntity.resultScreenChest; } }

    public bool hasResultScreenChest { get { return resultScreenChestEntity != null; } }

    /// <summary>
    /// The string is stored as given; no check is made for a null or empty value.
    /// </summary>
    public MetaEntity SetResultScreenChest(string newChestGiverID) {
        if (hasResultScreenChest) {
            throw new Entitas.EntitasException("Could not set ResultScreenChest!\n" + this + " already has an entity with ResultScreenChestComponent!",
                "You should check if the context already has a resultScreenChestEntity before setting it or use context.ReplaceResultScreenChest().");
        }
        var entity = CreateEntity();
        entity.AddResultScreenChest(newChestGiverID);
        return entity;
    }

    /// <summary>
    /// Replace is the safe call when it is unknown whether a result-screen entity exists.
    /// </summary>
    public void ReplaceResultScreenChest(string newChestGiverID) {
        var entity = resultScreenChestEntity;
        if (entity == null) {
            entity = SetResultScreenChest(newChestGiverID);
        } else {
            entity.ReplaceResultScreenChest(newChestGiverID);
        }
    }

    /// <summary>
    /// This destroys the entity and fails when none exists.
    /// </summary>
    public void RemoveResultScreenChest() {
        resultScreenChestEntity.Destroy();
    }

    public MetaEntity soundsEntity { get { return base.GetGroup(MetaMatcher.Sounds).GetSingleEntity(); } }

    public SoundsComponent sounds { get { return soundsEntity.sounds; } }

    public bool hasSounds { get { return soundsEntity != null; } }

    /// <summary>
    /// This throws when a Sounds holder already exists.
    /// </summary>
    public MetaEntity SetSounds(bool newIsSelected) {
        if (hasSounds) {
            throw new Entitas.EntitasException("Could not set Sounds!\n" + this + " already has an entity with SoundsComponent!",
                "You should check if the context already has a soundsEntity before setting it or use context.ReplaceSounds().");
        }
        var entity = CreateEntity();
        entity.AddSounds(newIsSelected);
        return entity;
    }

    public void ReplaceSounds(bool newIsSelected) {
        var entity = soundsEntity;
        if (entity == null) {
            entity = SetSounds(newIsSelected);
        } else {
            entity.ReplaceSounds(newIsSelected);
        }
    }

    public void RemoveSounds() {
        soundsEntity.Destroy();
    }

    public MetaEntity vibrationEntity { get { return base.GetGroup(MetaMatcher.Vibration).GetSingleEntity(); } }

    /// <summary>
    /// Check hasVibration before reading this, because the getter dereferences the single entity.
    /// </summary>
    public VibrationComponent vibration { get { return vibrationEntity.vibration; } }

    public bool hasVibration { get { return vibrationEntity != null; } }

    public MetaEntity SetVibration(bool newIsSelected) {
        if (hasVibration) {
            throw new Entitas.EntitasException("Could not set Vibration!\n" + this + " already has an entity with VibrationComponent!",
                "You should check if the context already has a vibrationEntity before setting it or use context.ReplaceVibration().");
        }
        var entity = CreateEntity();
        entity.AddVibration(newIsSelected);
        return entity;
    }

    /// <summary>
    /// This creates the holder on first use and updates it in place afterward.
    /// </summary>
    public void ReplaceVibration(bool newIsSelected) {
        var entity = vibrationEntity;
        if (entity == null) {
            entity = SetVibration(newIsSelected);
        } else {
            entity.ReplaceVibration(newIsSelected);
        }
    }

    /// <summary>
    /// This destroys the whole entity holding Vibration and fails when there is none.
    /// </summary>
    public void RemoveVibration() {
        vibrationEntity.Destroy();
    }
}
