/// <summary>
/// Provides one cached matcher per League component, plus thin AllOf and AnyOf builders for
/// combining them. Each property matches entities that have the single component slot it is named
/// after, as numbered in LeagueComponentsLookup. It builds its matcher on first read and stores it
/// in the matching static field, so later reads return the same instance. Each cached matcher also
/// receives LeagueComponentsLookup.componentNames, so its text form lists names instead of numbers.
/// LeagueContext reads LeagueLinkRank through GetGroup to find its unique flag entity.
/// </summary>
public sealed class LeagueMatcher {
    /// <summary>
    /// Backing fields start null and are filled lazily by the properties below, one field per
    /// property. Nothing here resets them, so a matcher, once built, is reused for the rest of the
    /// program.
    /// </summary>
    static Entitas.IMatcher<LeagueEntity> _matcherAnyLeagueBorderMedalListener;
    static Entitas.IMatcher<LeagueEntity> _matcherAnyLeagueLinkListener;
    static Entitas.IMatcher<LeagueEntity> _matcherAnyLeagueLinkRankListener;
    static Entitas.IMatcher<LeagueEntity> _matcherAnyLeagueRewardListener;
    static Entitas.IMatcher<LeagueEntity> _matcherAsset;
    static Entitas.IMatcher<LeagueEntity> _matcherAssetLoaded;
    static Entitas.IMatcher<LeagueEntity> _matcherBorderLevel;
    static Entitas.IMatcher<LeagueEntity> _matcherBorderLevelListener;
    static Entitas.IMatcher<LeagueEntity> _matcherBorderValue;
    static Entitas.IMatcher<LeagueEntity> _matcherBorderValueListener;
    static Entitas.IMatcher<LeagueEntity> _matcherDestroyed;
    static Entitas.IMatcher<LeagueEntity> _matcherLeagueBorderMedal;
    static Entitas.IMatcher<LeagueEntity> _matcherLeagueLink;
    static Entitas.IMatcher<LeagueEntity> _matcherLeagueLinkRank;
    static Entitas.IMatcher<LeagueEntity> _matcherLeagueParentListener;
    static Entitas.IMatcher<LeagueEntity> _matcherLeagueReward;
    static Entitas.IMatcher<LeagueEntity> _matcherLeagueValue;
    static Entitas.IMatcher<LeagueEntity> _matcherLeagueValueListener;
    static Entitas.IMatcher<LeagueEntity> _matcherParent;
    static Entitas.IMatcher<LeagueEntity> _matcherPoolView;
    static Entitas.IMatcher<LeagueEntity> _matcherView;

    public static Entitas.IMatcher<LeagueEntity> AnyLeagueBorderMedalListener {
        get {
            // Null means the matcher is not yet built; the first read creates it, and every later
            // read goes straight to the return.
            if (_matcherAnyLeagueBorderMedalListener == null) {
                // AllOf with the single index 0 (AnyLeagueBorderMedalListener), so an entity
                // matches when it has that component, whatever else it holds. The result is cast
                // to the concrete Matcher type because componentNames is set through that type.
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.AnyLeagueBorderMedalListener);
                // Without the names array the matcher would describe itself with bare indices such
                // as 0 rather than AnyLeagueBorderMedalListener.
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                // Stored only after the names are set, so later reads get the fully configured
                // instance.
                _matcherAnyLeagueBorderMedalListener = matcher;
            }

            return _matcherAnyLeagueBorderMedalListener;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> AnyLeagueLinkListener {
        get {
            if (_matcherAnyLeagueLinkListener == null) {
                // Same pattern with index 1; the properties differ only in the index they pass and
                // the field they cache into.
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.AnyLeagueLinkListener);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherAnyLeagueLinkListener = matcher;
            }

            return _matcherAnyLeagueLinkListener;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> AnyLeagueLinkRankListener {
        get {
            if (_matcherAnyLeagueLinkRankListener == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.AnyLeagueLinkRankListener);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherAnyLeagueLinkRankListener = matcher;
            }

            return _matcherAnyLeagueLinkRankListener;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> AnyLeagueRewardListener {
        get {
            if (_matcherAnyLeagueRewardListener == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.AnyLeagueRewardListener);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherAnyLeagueRewardListener = matcher;
            }

            return _matcherAnyLeagueRewardListener;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> Asset {
        get {
            if (_matcherAsset == null) {
                // Slot 4 in the League table; the Game table gives AssetComponent slot 11, so this
                // matcher is meant for League entities.
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.Asset);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> AssetLoaded {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.AssetLoaded);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> BorderLevel {
        get {
            if (_matcherBorderLevel == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.BorderLevel);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherBorderLevel = matcher;
            }

            return _matcherBorderLevel;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> BorderLevelListener {
        get {
            if (_matcherBorderLevelListener == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.BorderLevelListener);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherBorderLevelListener = matcher;
            }

            return _matcherBorderLevelListener;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> BorderValue {
        get {
            if (_matcherBorderValue == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.BorderValue);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherBorderValue = matcher;
            }

            return _matcherBorderValue;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> BorderValueListener {
        get {
            if (_matcherBorderValueListener == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.BorderValueListener);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherBorderValueListener = matcher;
            }

            return _matcherBorderValueListener;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                // Matches index 10, which is DestroyedComponent in this context.
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.Destroyed);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> LeagueBorderMedal {
        get {
            if (_matcherLeagueBorderMedal == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.LeagueBorderMedal);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherLeagueBorderMedal = matcher;
            }

            return _matcherLeagueBorderMedal;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> LeagueLink {
        get {
            if (_matcherLeagueLink == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.LeagueLink);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherLeagueLink = matcher;
            }

            return _matcherLeagueLink;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> LeagueLinkRank {
        get {
            if (_matcherLeagueLinkRank == null) {
                // Index 13. LeagueContext.leagueLinkRankEntity takes the group for this matcher
                // and calls GetSingleEntity on it, so that group is expected to hold at most one
                // entity.
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.LeagueLinkRank);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherLeagueLinkRank = matcher;
            }

            return _matcherLeagueLinkRank;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> LeagueParentListener {
        get {
            if (_matcherLeagueParentListener == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.LeagueParentListener);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherLeagueParentListener = matcher;
            }

            return _matcherLeagueParentListener;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> LeagueReward {
        get {
            if (_matcherLeagueReward == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.LeagueReward);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherLeagueReward = matcher;
            }

            return _matcherLeagueReward;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> LeagueValue {
        get {
            if (_matcherLeagueValue == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.LeagueValue);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherLeagueValue = matcher;
            }

            return _matcherLeagueValue;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> LeagueValueListener {
        get {
            if (_matcherLeagueValueListener == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.LeagueValueListener);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherLeagueValueListener = matcher;
            }

            return _matcherLeagueValueListener;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.Parent);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> PoolView {
        get {
            if (_matcherPoolView == null) {
                // Index 19, PoolViewComponent, another type shared with the Game table at a
                // different slot (56 there).
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.PoolView);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    public static Entitas.IMatcher<LeagueEntity> View {
        get {
            if (_matcherView == null) {
                // View is the last League index, 20, one less than TotalComponents.
                var matcher = (Entitas.Matcher<LeagueEntity>)Entitas.Matcher<LeagueEntity>.AllOf(LeagueComponentsLookup.View);
                matcher.componentNames = LeagueComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Builds a fresh, uncached matcher from raw indices taken from LeagueComponentsLookup. For
    /// example, AllOf(LeagueComponentsLookup.LeagueValue, LeagueComponentsLookup.View) requires
    /// both slots 16 and 20. Unlike the properties, this method assigns no componentNames.
    /// </summary>
    public static Entitas.IAllOfMatcher<LeagueEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<LeagueEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers such as LeagueValue and View into one that requires every
    /// component they name.
    /// </summary>
    public static Entitas.IAllOfMatcher<LeagueEntity> AllOf(params Entitas.IMatcher<LeagueEntity>[] matchers) {
        return Entitas.Matcher<LeagueEntity>.AllOf(matchers);
    }

    /// <summary>
    /// An entity matches when it has at least one of the listed slots; AnyOf(12, 13) accepts
    /// entities holding LeagueLink, LeagueLinkRank or both.
    /// </summary>
    public static Entitas.IAnyOfMatcher<LeagueEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<LeagueEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher form of AnyOf; the result accepts an entity holding any component named by the given
    /// matchers.
    /// </summary>
    public static Entitas.IAnyOfMatcher<LeagueEntity> AnyOf(params Entitas.IMatcher<LeagueEntity>[] matchers) {
        return Entitas.Matcher<LeagueEntity>.AnyOf(matchers);
    }
}
