/// <summary>
/// Maps every Proposal context component to a fixed index and keeps parallel name and type arrays
/// for those indices. ProposalContext passes the count and both arrays to Entitas. ProposalMatcher
/// builds every matcher from these indices and gives it the names so it can print them. An index is
/// a position in both arrays: PursuitStars is 26, componentNames[26] is "PursuitStars" and
/// componentTypes[26] is PursuitStarsComponent. The entries are ordered by component type name.
/// </summary>
public static class ProposalComponentsLookup {

    /// <summary>
    /// Each index is unique and runs from 0 upward with no gaps. Inserting a component in name
    /// order shifts every later index by one.
    /// </summary>
    public const int Active = 0;
    public const int ActualInteger = 1;
    public const int AnyPursuitStarsListener = 2;
    public const int Asset = 3;
    public const int AssetLoaded = 4;
    public const int Destroyed = 5;
    public const int Integer = 6;
    public const int IntegerDynamicChangeValue = 7;
    public const int New = 8;
    public const int Parent = 9;
    public const int Persisted = 10;
    public const int PoolView = 11;
    public const int ProposalActiveListener = 12;
    public const int ProposalActiveRemovedListener = 13;
    public const int ProposalAnyActualIntegerListener = 14;
    public const int ProposalAnyIntegerListener = 15;
    public const int Proposal = 16;
    public const int ProposalIntegerListener = 17;
    public const int ProposalLeagueLink = 18;
    public const int ProposalNewListener = 19;
    public const int ProposalNewRemovedListener = 20;
    public const int ProposalParentListener = 21;
    public const int ProposalTimeRemainingListener = 22;
    public const int ProposalTimeRemainingRemovedListener = 23;
    public const int ProposalTimeValidationRequestedRemovedListener = 24;
    public const int ProposalTimeValidationStatusListener = 25;
    public const int PursuitStars = 26;
    public const int TimeRemaining = 27;
    public const int TimeValidationRequested = 28;
    public const int TimeValidationStatus = 29;
    public const int View = 30;

    /// <summary>
    /// Must equal the number of index constants, 31 here, because it sizes each entity's component
    /// array.
    /// </summary>
    public const int TotalComponents = 31;

    /// <summary>
    /// Order must match the index constants exactly. Entitas reads names by index, so a shifted
    /// entry mislabels every component after it.
    /// </summary>
    public static readonly string[] componentNames = {
        "Active",
        "ActualInteger",
        "AnyPursuitStarsListener",
        "Asset",
        "AssetLoaded",
        "Destroyed",
        "Integer",
        "IntegerDynamicChangeValue",
        "New",
        "Parent",
        "Persisted",
        "PoolView",
        "ProposalActiveListener",
        "ProposalActiveRemovedListener",
        "ProposalAnyActualIntegerListener",
        "ProposalAnyIntegerListener",
        "Proposal",
        "ProposalIntegerListener",
        "ProposalLeagueLink",
        "ProposalNewListener",
        "ProposalNewRemovedListener",
        "ProposalParentListener",
        "ProposalTimeRemainingListener",
        "ProposalTimeRemainingRemovedListener",
        "ProposalTimeValidationRequestedRemovedListener",
        "ProposalTimeValidationStatusListener",
        "PursuitStars",
        "TimeRemaining",
        "TimeValidationRequested",
        "TimeValidationStatus",
        "View"
    };

    /// <summary>
    /// Same order as the names; index i must hold the type whose name is componentNames[i].
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(ActiveComponent),
        typeof(ActualIntegerComponent),
        typeof(AnyPursuitStarsListenerComponent),
        typeof(AssetComponent),
        typeof(AssetLoadedComponent),
        typeof(DestroyedComponent),
        typeof(IntegerComponent),
        typeof(IntegerDynamicChangeValueComponent),
        typeof(NewComponent),
        typeof(ParentComponent),
        typeof(PersistedComponent),
        typeof(PoolViewComponent),
        typeof(ProposalActiveListenerComponent),
        typeof(ProposalActiveRemovedListenerComponent),
        typeof(ProposalAnyActualIntegerListenerComponent),
        typeof(ProposalAnyIntegerListenerComponent),
        typeof(ProposalComponent),
        typeof(ProposalIntegerListenerComponent),
        typeof(ProposalLeagueLinkComponent),
        typeof(ProposalNewListenerComponent),
        typeof(ProposalNewRemovedListenerComponent),
        typeof(ProposalParentListenerComponent),
        typeof(ProposalTimeRemainingListenerComponent),
        typeof(ProposalTimeRemainingRemovedListenerComponent),
        typeof(ProposalTimeValidationRequestedRemovedListenerComponent),
        typeof(ProposalTimeValidationStatusListenerComponent),
        typeof(PursuitStarsComponent),
        typeof(TimeRemainingComponent),
        typeof(TimeValidationRequestedComponent),
        typeof(TimeValidationStatusComponent),
        typeof(ViewComponent)
    };
}
