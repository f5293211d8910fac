/// <summary>
/// Supplies Entitas matchers for CarEntity. Four static factory methods forward AllOf/AnyOf calls
/// to Entitas.Matcher&lt;CarEntity&gt;, and each read-only property returns a single-index all-of
/// matcher for one car component. Each property builds its matcher on first read from the index in
/// CarComponentsLookup. It then attaches CarComponentsLookup.componentNames, so the matcher prints
/// component names rather than bare indices, and stores it in a private static field. Every later
/// read returns that stored instance, so all callers in the process share one matcher object per
/// component. The per-component matchers can be passed to a context directly, or combined through
/// the AllOf/AnyOf overloads that take matchers.
/// </summary>
public sealed class CarMatcher {

    /// <summary>
    /// Forwards raw component indices, normally constants from CarComponentsLookup, to
    /// Entitas.Matcher&lt;CarEntity&gt;.AllOf; an entity matches only when it holds every listed
    /// index. Unlike the cached properties below, each call builds a new matcher and sets no
    /// componentNames, so its text output shows numbers instead of names.
    /// </summary>
    public static Entitas.IAllOfMatcher<CarEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<CarEntity>.AllOf(indices);
    }

    /// <summary>
    /// Merges single-component matchers, such as the properties of this class, into one all-of
    /// matcher: AllOf(CarMatcher.Bot, CarMatcher.Player) matches an entity only if it holds both
    /// components, and an entity holding only Bot is left out. Entitas expects each passed matcher
    /// to hold exactly one index and throws a MatcherException otherwise, so already-combined
    /// matchers cannot be nested here.
    /// </summary>
    public static Entitas.IAllOfMatcher<CarEntity> AllOf(params Entitas.IMatcher<CarEntity>[] matchers) {
        return Entitas.Matcher<CarEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Index-based any-of counterpart of the first AllOf overload: the returned matcher accepts an
    /// entity holding at least one of the given indices. Like that overload, it allocates on every
    /// call and leaves componentNames unset.
    /// </summary>
    public static Entitas.IAnyOfMatcher<CarEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<CarEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Accepts an entity that holds any one of the components named by the given single-index
    /// matchers, so AnyOf(CarMatcher.MotionIdle, CarMatcher.MotionMoving) matches entities carrying
    /// either or both. The returned IAnyOfMatcher can be narrowed further with NoneOf, for example
    /// NoneOf(CarMatcher.Destroyed).
    /// </summary>
    public static Entitas.IAnyOfMatcher<CarEntity> AnyOf(params Entitas.IMatcher<CarEntity>[] matchers) {
        return Entitas.Matcher<CarEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Cache for the AbsorbingShield matcher. It starts null and is filled on the first read of the
    /// property; after that, nothing in this class clears or replaces it.
    /// </summary>
    static Entitas.IMatcher<CarEntity> _matcherAbsorbingShield;

    /// <summary>
    /// Typed as IMatcher rather than IAllOfMatcher, so a caller that needs NoneOf or AnyOf chaining
    /// must first wrap the result in CarMatcher.AllOf. The same holds for every property below.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> AbsorbingShield  {
        get {
            // The null test makes creation lazy: the first read builds the matcher, and every
            // later read skips this block and returns the same object, so callers that compare or
            // hash the result see one instance.
            if (_matcherAbsorbingShield == null) {
                // Matcher<CarEntity>.AllOf is declared to return the IAllOfMatcher interface. The
                // cast to the concrete Matcher<CarEntity> is needed because componentNames is set
                // on that class, not on the interface.
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.AbsorbingShield);
                // Giving the matcher the shared name table lets its ToString print component names
                // rather than bare indices; those names are what appear in debug output and in
                // Entitas error messages.
                matcher.componentNames = CarComponentsLookup.componentNames;
                // The field is assigned only after componentNames is set, so every later read of
                // the cache gets a fully prepared matcher.
                _matcherAbsorbingShield = matcher;
            }

            return _matcherAbsorbingShield;
        }
    }

    /// <summary>
    /// Holds the matcher for the AbsorbingShieldRemovedListener index. That is a separate component
    /// from AbsorbingShield, so an entity holding only the shield component does not match here.
    /// </summary>
    static Entitas.IMatcher<CarEntity> _matcherAbsorbingShieldRemovedListener;

    public static Entitas.IMatcher<CarEntity> AbsorbingShieldRemovedListener  {
        get {
            if (_matcherAbsorbingShieldRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.AbsorbingShieldRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherAbsorbingShieldRemovedListener = matcher;
            }

            return _matcherAbsorbingShieldRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherAbsorbingTurbo;

    /// <summary>
    /// Same lazy pattern as AbsorbingShield: one all-of matcher on
    /// CarComponentsLookup.AbsorbingTurbo, created on first read and reused afterwards.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> AbsorbingTurbo  {
        get {
            if (_matcherAbsorbingTurbo == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.AbsorbingTurbo);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherAbsorbingTurbo = matcher;
            }

            return _matcherAbsorbingTurbo;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherAbsorbingTurboRemovedListener;

    public static Entitas.IMatcher<CarEntity> AbsorbingTurboRemovedListener  {
        get {
            // Built only once. It matches entities holding the AbsorbingTurboRemovedListener
            // component, whether or not AbsorbingTurbo is present too.
            if (_matcherAbsorbingTurboRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.AbsorbingTurboRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherAbsorbingTurboRemovedListener = matcher;
            }

            return _matcherAbsorbingTurboRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherActive;

    /// <summary>
    /// Matches every CarEntity that holds the Active component. To require both components, combine
    /// it with others through AllOf, as in AllOf(CarMatcher.Car, CarMatcher.Active).
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Active  {
        get {
            if (_matcherActive == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Active);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherActive = matcher;
            }

            return _matcherActive;
        }
    }

    /// <summary>
    /// Cached single-index matcher for AnyCarTypeListener. It tests only that one component and
    /// says nothing about whether CarType is present.
    /// </summary>
    static Entitas.IMatcher<CarEntity> _matcherAnyCarTypeListener;

    public static Entitas.IMatcher<CarEntity> AnyCarTypeListener  {
        get {
            if (_matcherAnyCarTypeListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.AnyCarTypeListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherAnyCarTypeListener = matcher;
            }

            return _matcherAnyCarTypeListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherAnyShieldRemovedListener;

    /// <summary>
    /// Returns one shared matcher keyed on CarComponentsLookup.AnyShieldRemovedListener; that index
    /// is read only when the cache is first filled.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> AnyShieldRemovedListener  {
        get {
            if (_matcherAnyShieldRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.AnyShieldRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherAnyShieldRemovedListener = matcher;
            }

            return _matcherAnyShieldRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherAsset;

    public static Entitas.IMatcher<CarEntity> Asset  {
        get {
            // The first read of Asset creates the matcher, and a second read returns the identical
            // instance, so comparing the two results by reference gives true.
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Asset);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherAssetLoaded;

    /// <summary>
    /// AssetLoaded and Asset use distinct indices and distinct cached matchers; requiring both
    /// needs AllOf(CarMatcher.Asset, CarMatcher.AssetLoaded).
    /// </summary>
    public static Entitas.IMatcher<CarEntity> AssetLoaded  {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.AssetLoaded);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherBeaconMark;

    /// <summary>
    /// Matches entities that hold the BeaconMark component, with no constraint on any other
    /// component of the entity.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> BeaconMark  {
        get {
            if (_matcherBeaconMark == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.BeaconMark);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherBeaconMark = matcher;
            }

            return _matcherBeaconMark;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherBodyPosition;

    /// <summary>
    /// Lazily builds the BodyPosition matcher; until this getter has run once, the backing field
    /// stays null and no matcher object exists.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> BodyPosition  {
        get {
            if (_matcherBodyPosition == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.BodyPosition);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherBodyPosition = matcher;
            }

            return _matcherBodyPosition;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherBodyRotationRoot;

    /// <summary>
    /// One-component all-of matcher for BodyRotationRoot. Like every cached matcher in this class,
    /// it carries CarComponentsLookup.componentNames for readable output.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> BodyRotationRoot  {
        get {
            if (_matcherBodyRotationRoot == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.BodyRotationRoot);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherBodyRotationRoot = matcher;
            }

            return _matcherBodyRotationRoot;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherBossLevel;

    /// <summary>
    /// Cached matcher for BossLevel, separate from the Level matcher further down; an entity
    /// holding only Level does not satisfy this one.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> BossLevel  {
        get {
            if (_matcherBossLevel == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.BossLevel);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherBossLevel = matcher;
            }

            return _matcherBossLevel;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherBot;

    /// <summary>
    /// Matches entities with the Bot component. To exclude such entities elsewhere, pass this
    /// matcher to NoneOf on an all-of or any-of matcher.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Bot  {
        get {
            if (_matcherBot == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Bot);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherBot = matcher;
            }

            return _matcherBot;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherBotCooldown;

    /// <summary>
    /// BotCooldown has its own index, so this matcher does not require Bot; AllOf(CarMatcher.Bot,
    /// CarMatcher.BotCooldown) requires both.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> BotCooldown  {
        get {
            if (_matcherBotCooldown == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.BotCooldown);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherBotCooldown = matcher;
            }

            return _matcherBotCooldown;
        }
    }

    /// <summary>
    /// Because the field is static, once it has been created one CameraTarget matcher serves every
    /// context and system in the process.
    /// </summary>
    static Entitas.IMatcher<CarEntity> _matcherCameraTarget;

    public static Entitas.IMatcher<CarEntity> CameraTarget  {
        get {
            if (_matcherCameraTarget == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CameraTarget);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCameraTarget = matcher;
            }

            return _matcherCameraTarget;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarActiveListener;

    /// <summary>
    /// Keyed on CarActiveListener alone; entities that hold Active but not this listener component
    /// are not matched.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarActiveListener  {
        get {
            if (_matcherCarActiveListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarActiveListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarActiveListener = matcher;
            }

            return _matcherCarActiveListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarActiveRemovedListener;

    /// <summary>
    /// Separate from CarActiveListener: each has its own index and cache field, and an entity may
    /// hold either, both or neither.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarActiveRemovedListener  {
        get {
            if (_matcherCarActiveRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarActiveRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarActiveRemovedListener = matcher;
            }

            return _matcherCarActiveRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarAnyCarEnergyListener;

    /// <summary>
    /// Single-index matcher on CarAnyCarEnergyListener; it is independent of the CarEnergy matcher
    /// defined further on.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarAnyCarEnergyListener  {
        get {
            if (_matcherCarAnyCarEnergyListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarAnyCarEnergyListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarAnyCarEnergyListener = matcher;
            }

            return _matcherCarAnyCarEnergyListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarAnyFinishedListener;

    /// <summary>
    /// Lazily created matcher for CarAnyFinishedListener; the Finished component is not part of its
    /// condition.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarAnyFinishedListener  {
        get {
            if (_matcherCarAnyFinishedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarAnyFinishedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarAnyFinishedListener = matcher;
            }

            return _matcherCarAnyFinishedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarAnyPlaceListener;

    /// <summary>
    /// Matches on CarAnyPlaceListener only; the Place matcher is a different object on a different
    /// index.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarAnyPlaceListener  {
        get {
            if (_matcherCarAnyPlaceListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarAnyPlaceListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarAnyPlaceListener = matcher;
            }

            return _matcherCarAnyPlaceListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarAnySlotHandlerListener;

    /// <summary>
    /// Built on first read from CarComponentsLookup.CarAnySlotHandlerListener, then returned
    /// unchanged on every later read.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarAnySlotHandlerListener  {
        get {
            if (_matcherCarAnySlotHandlerListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarAnySlotHandlerListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarAnySlotHandlerListener = matcher;
            }

            return _matcherCarAnySlotHandlerListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarAnySlotHandlerRemovedListener;

    /// <summary>
    /// Has its own index, separate from CarAnySlotHandlerListener; AnyOf with both matchers would
    /// accept entities carrying either listener component.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarAnySlotHandlerRemovedListener  {
        get {
            if (_matcherCarAnySlotHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarAnySlotHandlerRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarAnySlotHandlerRemovedListener = matcher;
            }

            return _matcherCarAnySlotHandlerRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarAnyUiHandlerListener;

    /// <summary>
    /// One cached all-of matcher for CarAnyUiHandlerListener, with component names attached for
    /// readable output.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarAnyUiHandlerListener  {
        get {
            if (_matcherCarAnyUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarAnyUiHandlerListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarAnyUiHandlerListener = matcher;
            }

            return _matcherCarAnyUiHandlerListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarAnyWaveNumberListener;

    /// <summary>
    /// Matches entities holding CarAnyWaveNumberListener. It does not look at WaveNumber, which has
    /// its own matcher at the end of the class.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarAnyWaveNumberListener  {
        get {
            if (_matcherCarAnyWaveNumberListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarAnyWaveNumberListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarAnyWaveNumberListener = matcher;
            }

            return _matcherCarAnyWaveNumberListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarCards;

    /// <summary>
    /// Matches entities with CarCards. CarCardsCooldownBoost, CarCardsListener and
    /// CarCardsRemovedListener below each test their own separate index.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarCards  {
        get {
            if (_matcherCarCards == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarCards);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarCards = matcher;
            }

            return _matcherCarCards;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarCardsCooldownBoost;

    /// <summary>
    /// Holding CarCardsCooldownBoost is enough to match; the entity need not also hold CarCards.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarCardsCooldownBoost  {
        get {
            if (_matcherCarCardsCooldownBoost == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarCardsCooldownBoost);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarCardsCooldownBoost = matcher;
            }

            return _matcherCarCardsCooldownBoost;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarCardsListener;

    /// <summary>
    /// Created once per process and shared: the same instance is returned to every caller that
    /// reads CarCardsListener.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarCardsListener  {
        get {
            if (_matcherCarCardsListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarCardsListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarCardsListener = matcher;
            }

            return _matcherCarCardsListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarCardsRemovedListener;

    /// <summary>
    /// Single-index matcher for CarCardsRemovedListener, independent of CarCardsListener even
    /// though the names overlap.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarCardsRemovedListener  {
        get {
            if (_matcherCarCardsRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarCardsRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarCardsRemovedListener = matcher;
            }

            return _matcherCarCardsRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCar;

    /// <summary>
    /// Matches any CarEntity carrying the Car component, and can serve as the base of AllOf
    /// combinations that add further requirements.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Car  {
        get {
            if (_matcherCar == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Car);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCar = matcher;
            }

            return _matcherCar;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarDamage;

    /// <summary>
    /// CarDamage, CarDamageListener and CarDamageResistance each get their own cached matcher, and
    /// none of them implies another.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarDamage  {
        get {
            if (_matcherCarDamage == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarDamage);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarDamage = matcher;
            }

            return _matcherCarDamage;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarDamageListener;

    /// <summary>
    /// Lazily built on the CarDamageListener index; an entity with only CarDamage does not match.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarDamageListener  {
        get {
            if (_matcherCarDamageListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarDamageListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarDamageListener = matcher;
            }

            return _matcherCarDamageListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarDamageResistance;

    /// <summary>
    /// Matches entities holding CarDamageResistance whatever the component contains, since matchers
    /// test component presence and not field values.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarDamageResistance  {
        get {
            if (_matcherCarDamageResistance == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarDamageResistance);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarDamageResistance = matcher;
            }

            return _matcherCarDamageResistance;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarEmitters;

    /// <summary>
    /// Shared CarEmitters matcher. As with every property here, the first reader pays the creation
    /// cost and later readers get the stored instance.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarEmitters  {
        get {
            if (_matcherCarEmitters == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarEmitters);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarEmitters = matcher;
            }

            return _matcherCarEmitters;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarEmittersListener;

    /// <summary>
    /// Single-index matcher for CarEmittersListener; pair it with CarMatcher.CarEmitters in AllOf
    /// to require both components.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarEmittersListener  {
        get {
            if (_matcherCarEmittersListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarEmittersListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarEmittersListener = matcher;
            }

            return _matcherCarEmittersListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarEmittersRemovedListener;

    /// <summary>
    /// Tests only CarEmittersRemovedListener; CarEmittersListener is a different index with its own
    /// cache.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarEmittersRemovedListener  {
        get {
            if (_matcherCarEmittersRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarEmittersRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarEmittersRemovedListener = matcher;
            }

            return _matcherCarEmittersRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarEnergy;

    /// <summary>
    /// Lazily built matcher for CarEnergy. CarAnyCarEnergyListener, defined earlier, uses a
    /// different index, so neither matcher implies the other.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarEnergy  {
        get {
            if (_matcherCarEnergy == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarEnergy);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarEnergy = matcher;
            }

            return _matcherCarEnergy;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarGatheredDamage;

    /// <summary>
    /// Cached matcher on CarGatheredDamage, distinct from CarDamage and IncomingDamage, which each
    /// have their own indices.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarGatheredDamage  {
        get {
            if (_matcherCarGatheredDamage == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarGatheredDamage);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarGatheredDamage = matcher;
            }

            return _matcherCarGatheredDamage;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarGatheredHealing;

    /// <summary>
    /// Matches entities with CarGatheredHealing; the Healing and CarHealed matchers are separate
    /// objects on other indices.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarGatheredHealing  {
        get {
            if (_matcherCarGatheredHealing == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarGatheredHealing);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarGatheredHealing = matcher;
            }

            return _matcherCarGatheredHealing;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarGhostListener;

    /// <summary>
    /// Single-index matcher keyed on CarGhostListener; holding Ghost alone is not enough to match.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarGhostListener  {
        get {
            if (_matcherCarGhostListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarGhostListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarGhostListener = matcher;
            }

            return _matcherCarGhostListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarGhostRemovedListener;

    /// <summary>
    /// Created on first read. Like its CarGhostListener neighbour, it tests one index and ignores
    /// every other component.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarGhostRemovedListener  {
        get {
            if (_matcherCarGhostRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarGhostRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarGhostRemovedListener = matcher;
            }

            return _matcherCarGhostRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarHandlerRemovedListener;

    /// <summary>
    /// Matcher for CarHandlerRemovedListener. The Handler component is tested by its own matcher
    /// further down, not by this one.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarHandlerRemovedListener  {
        get {
            if (_matcherCarHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarHandlerRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarHandlerRemovedListener = matcher;
            }

            return _matcherCarHandlerRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarHealed;

    /// <summary>
    /// Lazily built CarHealed matcher; once stored in its static field, it is shared by all
    /// readers.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarHealed  {
        get {
            if (_matcherCarHealed == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarHealed);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarHealed = matcher;
            }

            return _matcherCarHealed;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarHealedListener;

    /// <summary>
    /// Matches only on CarHealedListener; combine it with CarMatcher.CarHealed through AllOf to
    /// require both.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarHealedListener  {
        get {
            if (_matcherCarHealedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarHealedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarHealedListener = matcher;
            }

            return _matcherCarHealedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarHealth;

    /// <summary>
    /// Matches entities that hold CarHealth, whatever the component contains and whether or not any
    /// listener component is present.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarHealth  {
        get {
            if (_matcherCarHealth == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarHealth);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarHealth = matcher;
            }

            return _matcherCarHealth;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarHealthListener;

    /// <summary>
    /// Uses an index independent of CarHealth, so an entity can match this matcher without matching
    /// CarHealth.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarHealthListener  {
        get {
            if (_matcherCarHealthListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarHealthListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarHealthListener = matcher;
            }

            return _matcherCarHealthListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarImpulse;

    /// <summary>
    /// Single-index all-of matcher for CarImpulse with component names attached; built once and
    /// returned thereafter.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarImpulse  {
        get {
            if (_matcherCarImpulse == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarImpulse);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarImpulse = matcher;
            }

            return _matcherCarImpulse;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarImpulseListener;

    /// <summary>
    /// Separate cached matcher for CarImpulseListener; AnyOf(CarMatcher.CarImpulse,
    /// CarMatcher.CarImpulseListener) would accept either component.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarImpulseListener  {
        get {
            if (_matcherCarImpulseListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarImpulseListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarImpulseListener = matcher;
            }

            return _matcherCarImpulseListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarKilled;

    /// <summary>
    /// Matches entities holding CarKilled. To leave such entities out of a group, pass this matcher
    /// to NoneOf instead.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarKilled  {
        get {
            if (_matcherCarKilled == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarKilled);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarKilled = matcher;
            }

            return _matcherCarKilled;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarLevelListener;

    /// <summary>
    /// Keyed on CarLevelListener; the Level component is matched by a different property.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarLevelListener  {
        get {
            if (_matcherCarLevelListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarLevelListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarLevelListener = matcher;
            }

            return _matcherCarLevelListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarLevelRemovedListener;

    /// <summary>
    /// Created on first access and never rebuilt, since nothing in this class resets the backing
    /// field.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarLevelRemovedListener  {
        get {
            if (_matcherCarLevelRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarLevelRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarLevelRemovedListener = matcher;
            }

            return _matcherCarLevelRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarNameListener;

    /// <summary>
    /// Single-index matcher for CarNameListener; it does not require the Name component.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarNameListener  {
        get {
            if (_matcherCarNameListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarNameListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarNameListener = matcher;
            }

            return _matcherCarNameListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarParentListener;

    /// <summary>
    /// Cached matcher for CarParentListener, independent of the Parent matcher defined later.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarParentListener  {
        get {
            if (_matcherCarParentListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarParentListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarParentListener = matcher;
            }

            return _matcherCarParentListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarPhysics;

    /// <summary>
    /// Matches entities that hold CarPhysics; after the first read, every caller gets the same
    /// instance.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarPhysics  {
        get {
            if (_matcherCarPhysics == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarPhysics);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarPhysics = matcher;
            }

            return _matcherCarPhysics;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarPhysicsListener;

    /// <summary>
    /// Lazily built on CarPhysicsListener; pair it with CarMatcher.CarPhysics in AllOf when both
    /// components must be present.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarPhysicsListener  {
        get {
            if (_matcherCarPhysicsListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarPhysicsListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarPhysicsListener = matcher;
            }

            return _matcherCarPhysicsListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarPlayerListener;

    /// <summary>
    /// Tests the CarPlayerListener index only; Player and PlayerHas have their own matchers.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarPlayerListener  {
        get {
            if (_matcherCarPlayerListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarPlayerListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarPlayerListener = matcher;
            }

            return _matcherCarPlayerListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarPositionListener;

    /// <summary>
    /// Matcher keyed on CarPositionListener; Position, BodyPosition and RelativePosition each use
    /// different indices.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarPositionListener  {
        get {
            if (_matcherCarPositionListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarPositionListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarPositionListener = matcher;
            }

            return _matcherCarPositionListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarsCount;

    /// <summary>
    /// Single-index matcher for CarsCount, created on first read and cached in a static field.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarsCount  {
        get {
            if (_matcherCarsCount == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarsCount);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarsCount = matcher;
            }

            return _matcherCarsCount;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarSortingOrder;

    /// <summary>
    /// Matches entities with CarSortingOrder; its listener counterpart below uses a separate index.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarSortingOrder  {
        get {
            if (_matcherCarSortingOrder == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarSortingOrder);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarSortingOrder = matcher;
            }

            return _matcherCarSortingOrder;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarSortingOrderListener;

    /// <summary>
    /// Holding CarSortingOrderListener is sufficient; this matcher does not require
    /// CarSortingOrder.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarSortingOrderListener  {
        get {
            if (_matcherCarSortingOrderListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarSortingOrderListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarSortingOrderListener = matcher;
            }

            return _matcherCarSortingOrderListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarStartType;

    /// <summary>
    /// CarStartType and the two listener matchers that follow are three separate cached objects on
    /// three indices.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarStartType  {
        get {
            if (_matcherCarStartType == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarStartType);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarStartType = matcher;
            }

            return _matcherCarStartType;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarStartTypeListener;

    /// <summary>
    /// Lazily created matcher for CarStartTypeListener, with the shared component name table
    /// attached.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarStartTypeListener  {
        get {
            if (_matcherCarStartTypeListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarStartTypeListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarStartTypeListener = matcher;
            }

            return _matcherCarStartTypeListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarStartTypeRemovedListener;

    /// <summary>
    /// Single-index matcher; requiring both components would take AllOf(CarMatcher.CarStartType,
    /// CarMatcher.CarStartTypeRemovedListener).
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarStartTypeRemovedListener  {
        get {
            if (_matcherCarStartTypeRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarStartTypeRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarStartTypeRemovedListener = matcher;
            }

            return _matcherCarStartTypeRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarTimeRemainingListener;

    /// <summary>
    /// Matches on CarTimeRemainingListener; TimeRemaining itself is matched further down by its own
    /// property.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarTimeRemainingListener  {
        get {
            if (_matcherCarTimeRemainingListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarTimeRemainingListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarTimeRemainingListener = matcher;
            }

            return _matcherCarTimeRemainingListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarTimeRemainingRemovedListener;

    /// <summary>
    /// Cached once per process; its index comes from
    /// CarComponentsLookup.CarTimeRemainingRemovedListener.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarTimeRemainingRemovedListener  {
        get {
            if (_matcherCarTimeRemainingRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarTimeRemainingRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarTimeRemainingRemovedListener = matcher;
            }

            return _matcherCarTimeRemainingRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarTimeScaleListener;

    /// <summary>
    /// Keyed only on CarTimeScaleListener; the TimeScale matcher near the end is a different
    /// object.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarTimeScaleListener  {
        get {
            if (_matcherCarTimeScaleListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarTimeScaleListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarTimeScaleListener = matcher;
            }

            return _matcherCarTimeScaleListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarTimeScaleRemovedListener;

    /// <summary>
    /// Created on first read; later reads skip the null branch and return the stored matcher
    /// directly.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarTimeScaleRemovedListener  {
        get {
            if (_matcherCarTimeScaleRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarTimeScaleRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarTimeScaleRemovedListener = matcher;
            }

            return _matcherCarTimeScaleRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarTorque;

    /// <summary>
    /// Matches entities that carry CarTorque; the CarTorqueListener matcher below tests a separate
    /// index.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarTorque  {
        get {
            if (_matcherCarTorque == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarTorque);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarTorque = matcher;
            }

            return _matcherCarTorque;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarTorqueListener;

    /// <summary>
    /// Single-index all-of matcher for CarTorqueListener, built once and shared.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarTorqueListener  {
        get {
            if (_matcherCarTorqueListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarTorqueListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarTorqueListener = matcher;
            }

            return _matcherCarTorqueListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarType;

    /// <summary>
    /// Matches entities with CarType; AnyCarTypeListener near the top neither depends on it nor
    /// implies it.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarType  {
        get {
            if (_matcherCarType == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarType);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarType = matcher;
            }

            return _matcherCarType;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCarUiHandlerListener;

    /// <summary>
    /// Tests CarUiHandlerListener only; UiHandler and CarAnyUiHandlerListener have their own
    /// matchers.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CarUiHandlerListener  {
        get {
            if (_matcherCarUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CarUiHandlerListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCarUiHandlerListener = matcher;
            }

            return _matcherCarUiHandlerListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCulled;

    /// <summary>
    /// Matches entities holding Culled; passed to NoneOf, it excludes them instead.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Culled  {
        get {
            if (_matcherCulled == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Culled);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCulled = matcher;
            }

            return _matcherCulled;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherCullingData;

    /// <summary>
    /// Uses a separate index from Culled, so an entity may hold CullingData without matching the
    /// Culled matcher.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> CullingData  {
        get {
            if (_matcherCullingData == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.CullingData);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherCullingData = matcher;
            }

            return _matcherCullingData;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherDestroyed;

    /// <summary>
    /// Cached matcher for Destroyed; AllOf(CarMatcher.Car).NoneOf(CarMatcher.Destroyed) keeps
    /// entities that have Car but not Destroyed.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Destroyed  {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Destroyed);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherEnergyBoost;

    /// <summary>
    /// Lazily built matcher on the EnergyBoost index, shared by all callers after the first read.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> EnergyBoost  {
        get {
            if (_matcherEnergyBoost == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.EnergyBoost);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherEnergyBoost = matcher;
            }

            return _matcherEnergyBoost;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherEnergyConsumption;

    /// <summary>
    /// Matches on EnergyConsumption only; CarEnergy and EnergyBoost are separate conditions.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> EnergyConsumption  {
        get {
            if (_matcherEnergyConsumption == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.EnergyConsumption);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherEnergyConsumption = matcher;
            }

            return _matcherEnergyConsumption;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherFinished;

    /// <summary>
    /// Single-index matcher for Finished, independent of CarAnyFinishedListener earlier in the
    /// class.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Finished  {
        get {
            if (_matcherFinished == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Finished);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherFinished = matcher;
            }

            return _matcherFinished;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherFlashImmortality;

    /// <summary>
    /// Cached once; matches any CarEntity holding FlashImmortality, whatever other components it
    /// has.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> FlashImmortality  {
        get {
            if (_matcherFlashImmortality == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.FlashImmortality);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherFlashImmortality = matcher;
            }

            return _matcherFlashImmortality;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherFrozenAbilitiesByRocket;

    /// <summary>
    /// Matcher on FrozenAbilitiesByRocket, built on first read from CarComponentsLookup and reused
    /// thereafter.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> FrozenAbilitiesByRocket  {
        get {
            if (_matcherFrozenAbilitiesByRocket == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.FrozenAbilitiesByRocket);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherFrozenAbilitiesByRocket = matcher;
            }

            return _matcherFrozenAbilitiesByRocket;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherGhost;

    /// <summary>
    /// Matches entities with Ghost; CarGhostListener and CarGhostRemovedListener use separate
    /// indices.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Ghost  {
        get {
            if (_matcherGhost == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Ghost);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherGhost = matcher;
            }

            return _matcherGhost;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherGroup;

    /// <summary>
    /// An ordinary component matcher on the Group index, not an Entitas group; a group is what a
    /// context returns when given a matcher.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Group  {
        get {
            if (_matcherGroup == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Group);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherGroup = matcher;
            }

            return _matcherGroup;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherHandler;

    /// <summary>
    /// Matches entities that hold Handler; CarHandlerRemovedListener, SlotHandler and UiHandler
    /// each test their own index.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Handler  {
        get {
            if (_matcherHandler == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Handler);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherHandler = matcher;
            }

            return _matcherHandler;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherHealing;

    /// <summary>
    /// Lazily created Healing matcher with names attached; it does not require HealingShield.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Healing  {
        get {
            if (_matcherHealing == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Healing);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherHealing = matcher;
            }

            return _matcherHealing;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherHealingShield;

    /// <summary>
    /// HealingShield has its own index and cache; Shield and AbsorbingShield are not part of this
    /// condition.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> HealingShield  {
        get {
            if (_matcherHealingShield == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.HealingShield);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherHealingShield = matcher;
            }

            return _matcherHealingShield;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherHealingShieldRemovedListener;

    /// <summary>
    /// Matches on HealingShieldRemovedListener alone; the entity need not hold HealingShield.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> HealingShieldRemovedListener  {
        get {
            if (_matcherHealingShieldRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.HealingShieldRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherHealingShieldRemovedListener = matcher;
            }

            return _matcherHealingShieldRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherHittedByTurboSlam;

    /// <summary>
    /// Single-index matcher for HittedByTurboSlam, separate from the TurboSlam matcher near the
    /// end.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> HittedByTurboSlam  {
        get {
            if (_matcherHittedByTurboSlam == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.HittedByTurboSlam);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherHittedByTurboSlam = matcher;
            }

            return _matcherHittedByTurboSlam;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherIncomingDamage;

    /// <summary>
    /// Cached IncomingDamage matcher, created once and returned unchanged on every later read.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> IncomingDamage  {
        get {
            if (_matcherIncomingDamage == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.IncomingDamage);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherIncomingDamage = matcher;
            }

            return _matcherIncomingDamage;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherLevel;

    /// <summary>
    /// Matches entities with Level; BossLevel and CarLevelListener test other indices.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Level  {
        get {
            if (_matcherLevel == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Level);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherLevel = matcher;
            }

            return _matcherLevel;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherMotionEdgeDamping;

    /// <summary>
    /// Matcher on MotionEdgeDamping. Each of the four Motion matchers tests one index, so AnyOf
    /// over them accepts an entity holding any of those components.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> MotionEdgeDamping  {
        get {
            if (_matcherMotionEdgeDamping == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.MotionEdgeDamping);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherMotionEdgeDamping = matcher;
            }

            return _matcherMotionEdgeDamping;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherMotionIdle;

    /// <summary>
    /// Lazily built on MotionIdle. An entity holding both MotionIdle and MotionMoving would match
    /// this matcher and the next one alike.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> MotionIdle  {
        get {
            if (_matcherMotionIdle == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.MotionIdle);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherMotionIdle = matcher;
            }

            return _matcherMotionIdle;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherMotionMoving;

    /// <summary>
    /// Matches on MotionMoving; AllOf(CarMatcher.MotionMoving).NoneOf(CarMatcher.MotionIdle) keeps
    /// only those entities that lack MotionIdle.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> MotionMoving  {
        get {
            if (_matcherMotionMoving == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.MotionMoving);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherMotionMoving = matcher;
            }

            return _matcherMotionMoving;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherMotionSnappingPoint;

    /// <summary>
    /// Single-index matcher for MotionSnappingPoint, cached in its static field after the first
    /// read.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> MotionSnappingPoint  {
        get {
            if (_matcherMotionSnappingPoint == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.MotionSnappingPoint);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherMotionSnappingPoint = matcher;
            }

            return _matcherMotionSnappingPoint;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherName;

    /// <summary>
    /// Matches entities that hold Name; CarNameListener uses a separate index.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Name  {
        get {
            if (_matcherName == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Name);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherName = matcher;
            }

            return _matcherName;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherOffscreen;

    /// <summary>
    /// Created on first access; matches any CarEntity holding Offscreen.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Offscreen  {
        get {
            if (_matcherOffscreen == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Offscreen);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherOffscreen = matcher;
            }

            return _matcherOffscreen;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherOnBump;

    /// <summary>
    /// Cached matcher for OnBump; OnBumpListener below is tested separately.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> OnBump  {
        get {
            if (_matcherOnBump == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.OnBump);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherOnBump = matcher;
            }

            return _matcherOnBump;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherOnBumpListener;

    /// <summary>
    /// Keyed on OnBumpListener alone; combine it with OnBump through AllOf to require both.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> OnBumpListener  {
        get {
            if (_matcherOnBumpListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.OnBumpListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherOnBumpListener = matcher;
            }

            return _matcherOnBumpListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherParent;

    /// <summary>
    /// Single-index matcher on Parent, independent of CarParentListener.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Parent  {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Parent);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherPlace;

    /// <summary>
    /// Matches entities holding Place; CarAnyPlaceListener has its own index and matcher.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Place  {
        get {
            if (_matcherPlace == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Place);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherPlace = matcher;
            }

            return _matcherPlace;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherPlayer;

    /// <summary>
    /// Matches on Player; PlayerHas and CarPlayerListener are distinct components with distinct
    /// matchers.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Player  {
        get {
            if (_matcherPlayer == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Player);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherPlayer = matcher;
            }

            return _matcherPlayer;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherPlayerHas;

    /// <summary>
    /// Lazily created matcher for PlayerHas; it does not require Player.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> PlayerHas  {
        get {
            if (_matcherPlayerHas == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.PlayerHas);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherPlayerHas = matcher;
            }

            return _matcherPlayerHas;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherPoolView;

    /// <summary>
    /// Matches entities with PoolView; View uses a separate index with its own cached matcher.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> PoolView  {
        get {
            if (_matcherPoolView == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.PoolView);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherPosition;

    /// <summary>
    /// Cached Position matcher; BodyPosition and RelativePosition are not part of this test.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Position  {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Position);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherRelativePosition;

    /// <summary>
    /// Single-index matcher for RelativePosition, built once from CarComponentsLookup.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> RelativePosition  {
        get {
            if (_matcherRelativePosition == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.RelativePosition);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherRelativePosition = matcher;
            }

            return _matcherRelativePosition;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherReplaced;

    /// <summary>
    /// Single-index matcher on the Replaced component, built once; it tests presence of that
    /// component only.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Replaced  {
        get {
            if (_matcherReplaced == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Replaced);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherReplaced = matcher;
            }

            return _matcherReplaced;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherRoll;

    /// <summary>
    /// Lazily built Roll matcher, shared across all callers after creation.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Roll  {
        get {
            if (_matcherRoll == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Roll);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherRoll = matcher;
            }

            return _matcherRoll;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherScale;

    /// <summary>
    /// Matches entities holding Scale; TimeScale further down uses a different index.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Scale  {
        get {
            if (_matcherScale == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Scale);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherScale = matcher;
            }

            return _matcherScale;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherShield;

    /// <summary>
    /// Matches on Shield only; AbsorbingShield, HealingShield and ShieldListener are separate
    /// conditions.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> Shield  {
        get {
            if (_matcherShield == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.Shield);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherShield = matcher;
            }

            return _matcherShield;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherShieldListener;

    /// <summary>
    /// Cached matcher for ShieldListener; the entity need not hold Shield.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> ShieldListener  {
        get {
            if (_matcherShieldListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.ShieldListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherShieldListener = matcher;
            }

            return _matcherShieldListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherSlotHandler;

    /// <summary>
    /// Matches entities with SlotHandler; the CarAnySlotHandler listener matchers earlier use other
    /// indices.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> SlotHandler  {
        get {
            if (_matcherSlotHandler == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.SlotHandler);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherSlotHandler = matcher;
            }

            return _matcherSlotHandler;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherSpeedBoost;

    /// <summary>
    /// Single-index SpeedBoost matcher, created on first read.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> SpeedBoost  {
        get {
            if (_matcherSpeedBoost == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.SpeedBoost);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherSpeedBoost = matcher;
            }

            return _matcherSpeedBoost;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherSpeedBoostListener;

    /// <summary>
    /// Keyed on SpeedBoostListener; pair it with SpeedBoost in AllOf when both components must be
    /// present.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> SpeedBoostListener  {
        get {
            if (_matcherSpeedBoostListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.SpeedBoostListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherSpeedBoostListener = matcher;
            }

            return _matcherSpeedBoostListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherTimeRemaining;

    /// <summary>
    /// Matches entities holding TimeRemaining; its listener matchers earlier test separate indices.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> TimeRemaining  {
        get {
            if (_matcherTimeRemaining == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.TimeRemaining);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherTimeRemaining = matcher;
            }

            return _matcherTimeRemaining;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherTimeScale;

    /// <summary>
    /// Cached TimeScale matcher, distinct from Scale and from the CarTimeScale listener matchers.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> TimeScale  {
        get {
            if (_matcherTimeScale == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.TimeScale);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherTimeScale = matcher;
            }

            return _matcherTimeScale;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherTurboSlam;

    /// <summary>
    /// Matches on TurboSlam; HittedByTurboSlam, TurboSlamListener and TurboSlamRemovedListener are
    /// each tested by their own matcher.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> TurboSlam  {
        get {
            if (_matcherTurboSlam == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.TurboSlam);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherTurboSlam = matcher;
            }

            return _matcherTurboSlam;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherTurboSlamListener;

    /// <summary>
    /// Lazily built matcher for TurboSlamListener, with component names attached.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> TurboSlamListener  {
        get {
            if (_matcherTurboSlamListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.TurboSlamListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherTurboSlamListener = matcher;
            }

            return _matcherTurboSlamListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherTurboSlamRemovedListener;

    /// <summary>
    /// Single-index matcher; AnyOf(CarMatcher.TurboSlamListener,
    /// CarMatcher.TurboSlamRemovedListener) accepts either listener component.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> TurboSlamRemovedListener  {
        get {
            if (_matcherTurboSlamRemovedListener == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.TurboSlamRemovedListener);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherTurboSlamRemovedListener = matcher;
            }

            return _matcherTurboSlamRemovedListener;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherUiHandler;

    /// <summary>
    /// Matches entities with UiHandler; CarUiHandlerListener uses a separate index.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> UiHandler  {
        get {
            if (_matcherUiHandler == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.UiHandler);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherUiHandler = matcher;
            }

            return _matcherUiHandler;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherView;

    /// <summary>
    /// Cached View matcher; PoolView is not part of this condition.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> View  {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.View);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    static Entitas.IMatcher<CarEntity> _matcherWaveNumber;

    /// <summary>
    /// The last of the cached matchers; it matches entities holding WaveNumber and follows the same
    /// create-once pattern as every property above.
    /// </summary>
    public static Entitas.IMatcher<CarEntity> WaveNumber  {
        get {
            if (_matcherWaveNumber == null) {
                var matcher = (Entitas.Matcher<CarEntity>)Entitas.Matcher<CarEntity>.AllOf(CarComponentsLookup.WaveNumber);
                matcher.componentNames = CarComponentsLookup.componentNames;
                _matcherWaveNumber = matcher;
            }

            return _matcherWaveNumber;
        }
    }
}
