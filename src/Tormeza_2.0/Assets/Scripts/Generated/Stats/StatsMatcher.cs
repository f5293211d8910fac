/// <summary>
/// Supplies one lazily built, cached matcher per Stats component. StatsContext's single-entity
/// accessors get their groups through these matchers. Each getter builds an AllOf matcher on the
/// component's StatsComponentsLookup index the first time it is read, attaches the component name
/// table, and keeps the instance in a static field. Later reads return that same instance. The
/// AllOf and AnyOf helpers at the end pass index or matcher lists straight to Entitas for composite
/// matchers, without caching them.
/// </summary>
public sealed class StatsMatcher {

    /// <summary>
    /// Each static field stays null until its property is first read and then holds that matcher
    /// for the life of the process; the fields are shared by all StatsContext instances.
    /// </summary>
    static Entitas.IMatcher<StatsEntity> _matcherAnyUsersListener;
    static Entitas.IMatcher<StatsEntity> _matcherBotsDestroyed;
    static Entitas.IMatcher<StatsEntity> _matcherBucksSpend;
    static Entitas.IMatcher<StatsEntity> _matcherCardsInMatchUsed;
    static Entitas.IMatcher<StatsEntity> _matcherCarJumpCount;
    static Entitas.IMatcher<StatsEntity> _matcherCharacterDanceCount;
    static Entitas.IMatcher<StatsEntity> _matcherCoinsSpend;
    static Entitas.IMatcher<StatsEntity> _matcherCopsDestroyed;
    static Entitas.IMatcher<StatsEntity> _matcherCountRace;
    static Entitas.IMatcher<StatsEntity> _matcherDestroyed;
    static Entitas.IMatcher<StatsEntity> _matcherFirstPlaceRaceCount;
    static Entitas.IMatcher<StatsEntity> _matcherFirstPlaceRaceCountInDay;
    static Entitas.IMatcher<StatsEntity> _matcherFloatNumber;
    static Entitas.IMatcher<StatsEntity> _matcherGemsSpend;
    static Entitas.IMatcher<StatsEntity> _matcherInMatchStats;
    static Entitas.IMatcher<StatsEntity> _matcherInteger;
    static Entitas.IMatcher<StatsEntity> _matcherMissionsCompletedCount;
    static Entitas.IMatcher<StatsEntity> _matcherOpenedChests;
    static Entitas.IMatcher<StatsEntity> _matcherPurchaseCount;
    static Entitas.IMatcher<StatsEntity> _matcherSessionsCount;
    static Entitas.IMatcher<StatsEntity> _matcherStatsAnyIntegerListener;
    static Entitas.IMatcher<StatsEntity> _matcherStatsIntegerListener;
    static Entitas.IMatcher<StatsEntity> _matcherUsers;
    static Entitas.IMatcher<StatsEntity> _matcherUsersCooldown;
    static Entitas.IMatcher<StatsEntity> _matcherVideoWatched;
    static Entitas.IMatcher<StatsEntity> _matcherView;

    /// <summary>
    /// Matches entities that carry the AnyUsersListener component, regardless of their other
    /// components.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> AnyUsersListener {
        get {
            if (_matcherAnyUsersListener == null) {
                // AllOf returns the interface type, so it is cast to the concrete Matcher to reach
                // its settable componentNames.
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.AnyUsersListener);
                // With the name table attached, the matcher can show component names instead of
                // bare indices when printed or used in exception text.
                matcher.componentNames = StatsComponentsLookup.componentNames;
                // Caching means StatsContext's accessors, which read this property on every call,
                // do not allocate a new matcher each time.
                _matcherAnyUsersListener = matcher;
            }

            return _matcherAnyUsersListener;
        }
    }

    /// <summary>
    /// First read: the field is null, so an AllOf matcher on the BotsDestroyed index is built and
    /// stored. Every later read returns that stored object. StatsContext.isBotsDestroyed depends on
    /// this matcher.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> BotsDestroyed {
        get {
            if (_matcherBotsDestroyed == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.BotsDestroyed);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherBotsDestroyed = matcher;
            }

            return _matcherBotsDestroyed;
        }
    }

    /// <summary>
    /// Used by StatsContext.bucksSpendEntity to locate the single BucksSpend flag entity.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> BucksSpend {
        get {
            if (_matcherBucksSpend == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.BucksSpend);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherBucksSpend = matcher;
            }

            return _matcherBucksSpend;
        }
    }

    /// <summary>
    /// Backs StatsContext.cardsInMatchUsedEntity, so every entity carrying CardsInMatchUsed counts
    /// toward its single-entity rule.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> CardsInMatchUsed {
        get {
            if (_matcherCardsInMatchUsed == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.CardsInMatchUsed);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherCardsInMatchUsed = matcher;
            }

            return _matcherCardsInMatchUsed;
        }
    }

    /// <summary>
    /// Used by StatsContext.carJumpCountEntity.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> CarJumpCount {
        get {
            if (_matcherCarJumpCount == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.CarJumpCount);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherCarJumpCount = matcher;
            }

            return _matcherCarJumpCount;
        }
    }

    /// <summary>
    /// Used by StatsContext.characterDanceCountEntity.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> CharacterDanceCount {
        get {
            if (_matcherCharacterDanceCount == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.CharacterDanceCount);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherCharacterDanceCount = matcher;
            }

            return _matcherCharacterDanceCount;
        }
    }

    /// <summary>
    /// Used by StatsContext.coinsSpendEntity.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> CoinsSpend {
        get {
            if (_matcherCoinsSpend == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.CoinsSpend);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherCoinsSpend = matcher;
            }

            return _matcherCoinsSpend;
        }
    }

    /// <summary>
    /// Used by StatsContext.copsDestroyedEntity.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> CopsDestroyed {
        get {
            if (_matcherCopsDestroyed == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.CopsDestroyed);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherCopsDestroyed = matcher;
            }

            return _matcherCopsDestroyed;
        }
    }

    /// <summary>
    /// Used by StatsContext.countRaceEntity.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> CountRace {
        get {
            if (_matcherCountRace == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.CountRace);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherCountRace = matcher;
            }

            return _matcherCountRace;
        }
    }

    /// <summary>
    /// StatsContext has no accessor that reads this matcher; it is built only when something else
    /// reads the property.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.Destroyed);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// FirstPlaceRaceCount and FirstPlaceRaceCountInDay have separate matchers, so each has its own
    /// group and its own unique entity in StatsContext.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> FirstPlaceRaceCount {
        get {
            if (_matcherFirstPlaceRaceCount == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.FirstPlaceRaceCount);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherFirstPlaceRaceCount = matcher;
            }

            return _matcherFirstPlaceRaceCount;
        }
    }

    public static Entitas.IMatcher<StatsEntity> FirstPlaceRaceCountInDay {
        get {
            if (_matcherFirstPlaceRaceCountInDay == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.FirstPlaceRaceCountInDay);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherFirstPlaceRaceCountInDay = matcher;
            }

            return _matcherFirstPlaceRaceCountInDay;
        }
    }

    /// <summary>
    /// Like every property here, it checks its own field independently, so reading one matcher
    /// never builds the others.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> FloatNumber {
        get {
            if (_matcherFloatNumber == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.FloatNumber);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherFloatNumber = matcher;
            }

            return _matcherFloatNumber;
        }
    }

    public static Entitas.IMatcher<StatsEntity> GemsSpend {
        get {
            if (_matcherGemsSpend == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.GemsSpend);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherGemsSpend = matcher;
            }

            return _matcherGemsSpend;
        }
    }

    /// <summary>
    /// Matches entities carrying the InMatchStats component; the lookup constant supplies its
    /// index.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> InMatchStats {
        get {
            if (_matcherInMatchStats == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.InMatchStats);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherInMatchStats = matcher;
            }

            return _matcherInMatchStats;
        }
    }

    /// <summary>
    /// Matches entities carrying the Integer component; StatsContext has no accessor that reads
    /// this matcher.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> Integer {
        get {
            if (_matcherInteger == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.Integer);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherInteger = matcher;
            }

            return _matcherInteger;
        }
    }

    /// <summary>
    /// Used by StatsContext.missionsCompletedCountEntity.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> MissionsCompletedCount {
        get {
            if (_matcherMissionsCompletedCount == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.MissionsCompletedCount);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherMissionsCompletedCount = matcher;
            }

            return _matcherMissionsCompletedCount;
        }
    }

    /// <summary>
    /// Used by StatsContext.openedChestsEntity.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> OpenedChests {
        get {
            if (_matcherOpenedChests == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.OpenedChests);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherOpenedChests = matcher;
            }

            return _matcherOpenedChests;
        }
    }

    /// <summary>
    /// Used by StatsContext.purchaseCountEntity.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> PurchaseCount {
        get {
            if (_matcherPurchaseCount == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.PurchaseCount);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherPurchaseCount = matcher;
            }

            return _matcherPurchaseCount;
        }
    }

    /// <summary>
    /// Used by StatsContext.sessionsCountEntity.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> SessionsCount {
        get {
            if (_matcherSessionsCount == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.SessionsCount);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherSessionsCount = matcher;
            }

            return _matcherSessionsCount;
        }
    }

    /// <summary>
    /// AllOf on one index: an entity matches as long as the component is present, whatever else it
    /// carries.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> StatsAnyIntegerListener {
        get {
            if (_matcherStatsAnyIntegerListener == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.StatsAnyIntegerListener);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherStatsAnyIntegerListener = matcher;
            }

            return _matcherStatsAnyIntegerListener;
        }
    }

    /// <summary>
    /// Same lazy build-and-cache steps, keyed on the StatsIntegerListener index.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> StatsIntegerListener {
        get {
            if (_matcherStatsIntegerListener == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.StatsIntegerListener);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherStatsIntegerListener = matcher;
            }

            return _matcherStatsIntegerListener;
        }
    }

    /// <summary>
    /// Backs StatsContext.usersEntity and hasUsers. Users and UsersCooldown are separate matchers,
    /// so an entity carrying only UsersCooldown is not found by usersEntity.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> Users {
        get {
            if (_matcherUsers == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.Users);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherUsers = matcher;
            }

            return _matcherUsers;
        }
    }

    /// <summary>
    /// Matches only the UsersCooldown component; it has no effect on the Users single-entity
    /// lookups.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> UsersCooldown {
        get {
            if (_matcherUsersCooldown == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.UsersCooldown);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherUsersCooldown = matcher;
            }

            return _matcherUsersCooldown;
        }
    }

    /// <summary>
    /// Used by StatsContext.videoWatchedEntity, the last flag accessor.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> VideoWatched {
        get {
            if (_matcherVideoWatched == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.VideoWatched);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherVideoWatched = matcher;
            }

            return _matcherVideoWatched;
        }
    }

    /// <summary>
    /// Matches entities carrying the View component; it is built and cached the same way as the
    /// others.
    /// </summary>
    public static Entitas.IMatcher<StatsEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<StatsEntity>)Entitas.Matcher<StatsEntity>.AllOf(StatsComponentsLookup.View);
                matcher.componentNames = StatsComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Builds a new, uncached matcher that requires every listed component index. Unlike the
    /// properties above, it gets no componentNames here.
    /// </summary>
    public static Entitas.IAllOfMatcher<StatsEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<StatsEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers into one that requires every component any of them lists.
    /// </summary>
    public static Entitas.IAllOfMatcher<StatsEntity> AllOf(params Entitas.IMatcher<StatsEntity>[] matchers) {
        return Entitas.Matcher<StatsEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Builds a new matcher that accepts an entity carrying at least one of the listed indices.
    /// </summary>
    public static Entitas.IAnyOfMatcher<StatsEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<StatsEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Combines matchers so that an entity matches if it carries any component any of them lists;
    /// the result is not cached.
    /// </summary>
    public static Entitas.IAnyOfMatcher<StatsEntity> AnyOf(params Entitas.IMatcher<StatsEntity>[] matchers) {
        return Entitas.Matcher<StatsEntity>.AnyOf(matchers);
    }
}
