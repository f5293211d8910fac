/// <summary>
/// Builds Entitas matchers for proposal entities, either combined from component indices or one per
/// ProposalComponentsLookup component. Each single-component property builds an AllOf matcher for
/// its index on first read and stores it in a static field. Later reads return that instance. It
/// also attaches the lookup's names so a matcher prints component names instead of numbers. Groups
/// such as ProposalContext's PursuitStars group are made from these matchers, and the combiners
/// below can join them, with NoneOf appended to the result when needed.
/// </summary>
public sealed class ProposalMatcher {

    /// <summary>
    /// Matches entities that hold every listed index, e.g. AllOf(ProposalComponentsLookup.Proposal,
    /// ProposalComponentsLookup.Active).
    /// </summary>
    public static Entitas.IAllOfMatcher<ProposalEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<ProposalEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines the indices of the given matchers into one all-of matcher, e.g. AllOf(Proposal,
    /// TimeRemaining) matches proposals that have a timer.
    /// </summary>
    public static Entitas.IAllOfMatcher<ProposalEntity> AllOf(params Entitas.IMatcher<ProposalEntity>[] matchers) {
        return Entitas.Matcher<ProposalEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities that hold at least one of the listed indices.
    /// </summary>
    public static Entitas.IAnyOfMatcher<ProposalEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<ProposalEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Combines the given matchers' indices so any one of their components is enough for a match.
    /// </summary>
    public static Entitas.IAnyOfMatcher<ProposalEntity> AnyOf(params Entitas.IMatcher<ProposalEntity>[] matchers) {
        return Entitas.Matcher<ProposalEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Null until the Active property is first read; after that it holds the cached matcher.
    /// </summary>
    static Entitas.IMatcher<ProposalEntity> _matcherActive;

    /// <summary>
    /// Entities with Active, index 0. The first read builds and caches the matcher, and every later
    /// read returns the same instance.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> Active {
        get {
            if (_matcherActive == null) {
                // The cast to the concrete Matcher is needed because only it exposes
                // componentNames.
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.Active);
                // With names attached, the matcher prints "Active" rather than its index 0.
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherActive = matcher;
            }

            return _matcherActive;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherActualInteger;

    /// <summary>
    /// Entities with ActualInteger, index 1, cached on first read like every property here.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ActualInteger {
        get {
            if (_matcherActualInteger == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ActualInteger);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherActualInteger = matcher;
            }

            return _matcherActualInteger;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherAnyPursuitStarsListener;

    /// <summary>
    /// Entities with AnyPursuitStarsListener, index 2.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> AnyPursuitStarsListener {
        get {
            if (_matcherAnyPursuitStarsListener == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.AnyPursuitStarsListener);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherAnyPursuitStarsListener = matcher;
            }

            return _matcherAnyPursuitStarsListener;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherAsset;

    /// <summary>
    /// Entities with Asset, index 3.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.Asset);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherAssetLoaded;

    /// <summary>
    /// Entities with AssetLoaded, index 4, which sorts right after Asset.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> AssetLoaded {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.AssetLoaded);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherDestroyed;

    /// <summary>
    /// Entities with Destroyed, index 5.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.Destroyed);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherInteger;

    /// <summary>
    /// Entities with Integer, index 6.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> Integer {
        get {
            if (_matcherInteger == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.Integer);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherInteger = matcher;
            }

            return _matcherInteger;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherIntegerDynamicChangeValue;

    /// <summary>
    /// Entities with IntegerDynamicChangeValue, index 7.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> IntegerDynamicChangeValue {
        get {
            if (_matcherIntegerDynamicChangeValue == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.IntegerDynamicChangeValue);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherIntegerDynamicChangeValue = matcher;
            }

            return _matcherIntegerDynamicChangeValue;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherNew;

    /// <summary>
    /// Entities with New, index 8.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> New {
        get {
            if (_matcherNew == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.New);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherNew = matcher;
            }

            return _matcherNew;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherParent;

    /// <summary>
    /// Entities with Parent, index 9.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.Parent);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherPersisted;

    /// <summary>
    /// Entities with Persisted, index 10.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> Persisted {
        get {
            if (_matcherPersisted == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.Persisted);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherPersisted = matcher;
            }

            return _matcherPersisted;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherPoolView;

    /// <summary>
    /// Entities with PoolView, index 11.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> PoolView {
        get {
            if (_matcherPoolView == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.PoolView);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposalActiveListener;

    /// <summary>
    /// Entities with ProposalActiveListener, index 12.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ProposalActiveListener {
        get {
            if (_matcherProposalActiveListener == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ProposalActiveListener);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposalActiveListener = matcher;
            }

            return _matcherProposalActiveListener;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposalActiveRemovedListener;

    /// <summary>
    /// Entities with ProposalActiveRemovedListener, index 13.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ProposalActiveRemovedListener {
        get {
            if (_matcherProposalActiveRemovedListener == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ProposalActiveRemovedListener);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposalActiveRemovedListener = matcher;
            }

            return _matcherProposalActiveRemovedListener;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposalAnyActualIntegerListener;

    /// <summary>
    /// Entities with ProposalAnyActualIntegerListener, index 14.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ProposalAnyActualIntegerListener {
        get {
            if (_matcherProposalAnyActualIntegerListener == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ProposalAnyActualIntegerListener);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposalAnyActualIntegerListener = matcher;
            }

            return _matcherProposalAnyActualIntegerListener;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposalAnyIntegerListener;

    /// <summary>
    /// Entities with ProposalAnyIntegerListener, index 15.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ProposalAnyIntegerListener {
        get {
            if (_matcherProposalAnyIntegerListener == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ProposalAnyIntegerListener);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposalAnyIntegerListener = matcher;
            }

            return _matcherProposalAnyIntegerListener;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposal;

    /// <summary>
    /// Entities with the Proposal component itself, index 16; it sorts after the ProposalAny
    /// components by type name.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> Proposal {
        get {
            if (_matcherProposal == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.Proposal);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposal = matcher;
            }

            return _matcherProposal;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposalIntegerListener;

    /// <summary>
    /// Entities with ProposalIntegerListener, index 17.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ProposalIntegerListener {
        get {
            if (_matcherProposalIntegerListener == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ProposalIntegerListener);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposalIntegerListener = matcher;
            }

            return _matcherProposalIntegerListener;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposalLeagueLink;

    /// <summary>
    /// Entities with ProposalLeagueLink, index 18.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ProposalLeagueLink {
        get {
            if (_matcherProposalLeagueLink == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ProposalLeagueLink);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposalLeagueLink = matcher;
            }

            return _matcherProposalLeagueLink;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposalNewListener;

    /// <summary>
    /// Entities with ProposalNewListener, index 19.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ProposalNewListener {
        get {
            if (_matcherProposalNewListener == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ProposalNewListener);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposalNewListener = matcher;
            }

            return _matcherProposalNewListener;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposalNewRemovedListener;

    /// <summary>
    /// Entities with ProposalNewRemovedListener, index 20.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ProposalNewRemovedListener {
        get {
            if (_matcherProposalNewRemovedListener == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ProposalNewRemovedListener);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposalNewRemovedListener = matcher;
            }

            return _matcherProposalNewRemovedListener;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposalParentListener;

    /// <summary>
    /// Entities with ProposalParentListener, index 21.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ProposalParentListener {
        get {
            if (_matcherProposalParentListener == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ProposalParentListener);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposalParentListener = matcher;
            }

            return _matcherProposalParentListener;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposalTimeRemainingListener;

    /// <summary>
    /// Entities with ProposalTimeRemainingListener, index 22.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ProposalTimeRemainingListener {
        get {
            if (_matcherProposalTimeRemainingListener == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ProposalTimeRemainingListener);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposalTimeRemainingListener = matcher;
            }

            return _matcherProposalTimeRemainingListener;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposalTimeRemainingRemovedListener;

    /// <summary>
    /// Entities with ProposalTimeRemainingRemovedListener, index 23.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ProposalTimeRemainingRemovedListener {
        get {
            if (_matcherProposalTimeRemainingRemovedListener == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ProposalTimeRemainingRemovedListener);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposalTimeRemainingRemovedListener = matcher;
            }

            return _matcherProposalTimeRemainingRemovedListener;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposalTimeValidationRequestedRemovedListener;

    /// <summary>
    /// Entities with ProposalTimeValidationRequestedRemovedListener, index 24.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ProposalTimeValidationRequestedRemovedListener {
        get {
            if (_matcherProposalTimeValidationRequestedRemovedListener == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ProposalTimeValidationRequestedRemovedListener);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposalTimeValidationRequestedRemovedListener = matcher;
            }

            return _matcherProposalTimeValidationRequestedRemovedListener;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherProposalTimeValidationStatusListener;

    /// <summary>
    /// Entities with ProposalTimeValidationStatusListener, index 25.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> ProposalTimeValidationStatusListener {
        get {
            if (_matcherProposalTimeValidationStatusListener == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.ProposalTimeValidationStatusListener);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherProposalTimeValidationStatusListener = matcher;
            }

            return _matcherProposalTimeValidationStatusListener;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherPursuitStars;

    /// <summary>
    /// Entities with PursuitStars, index 26. ProposalContext groups by this matcher to find its
    /// single flagged entity.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> PursuitStars {
        get {
            if (_matcherPursuitStars == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.PursuitStars);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherPursuitStars = matcher;
            }

            return _matcherPursuitStars;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherTimeRemaining;

    /// <summary>
    /// Entities with TimeRemaining, index 27.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> TimeRemaining {
        get {
            if (_matcherTimeRemaining == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.TimeRemaining);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherTimeRemaining = matcher;
            }

            return _matcherTimeRemaining;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherTimeValidationRequested;

    /// <summary>
    /// Entities with TimeValidationRequested, index 28.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> TimeValidationRequested {
        get {
            if (_matcherTimeValidationRequested == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.TimeValidationRequested);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherTimeValidationRequested = matcher;
            }

            return _matcherTimeValidationRequested;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherTimeValidationStatus;

    /// <summary>
    /// Entities with TimeValidationStatus, index 29.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> TimeValidationStatus {
        get {
            if (_matcherTimeValidationStatus == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.TimeValidationStatus);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherTimeValidationStatus = matcher;
            }

            return _matcherTimeValidationStatus;
        }
    }

    static Entitas.IMatcher<ProposalEntity> _matcherView;

    /// <summary>
    /// Entities with View, index 30, the last index, one below TotalComponents.
    /// </summary>
    public static Entitas.IMatcher<ProposalEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<ProposalEntity>)Entitas.Matcher<ProposalEntity>.AllOf(ProposalComponentsLookup.View);
                matcher.componentNames = ProposalComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }
}
