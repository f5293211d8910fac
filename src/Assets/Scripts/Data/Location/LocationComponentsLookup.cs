/// <summary>
/// Maps each Location component to a fixed integer index and gives parallel arrays of display names
/// and component types in that same index order. LocationContext hands both arrays to Entitas when
/// it is built. LocationMatcher uses the indices to build its matchers and the names to label them.
/// </summary>
public static class LocationComponentsLookup {

    /// <summary>
    /// Indices run densely from 0 to 24. Each constant must equal the position of its name and type
    /// in the two arrays below, because entities store and find components by these slots.
    /// </summary>
    public const int AnyFinishFlagListener = 0;
    public const int Asset = 1;
    public const int AssetLoaded = 2;
    public const int CalculatedDistanceRace = 3;
    public const int Chunk = 4;
    public const int Destroyed = 5;
    public const int Distance = 6;
    public const int FinishFlag = 7;
    public const int FlagTrigger = 8;
    public const int InitSessionTime = 9;
    public const int InitStraightToFinishDistance = 10;
    public const int Layer = 11;
    public const int LocationAnyPlaceListener = 12;
    public const int Location = 13;
    public const int LocationParentListener = 14;
    public const int LocationPositionListener = 15;
    public const int LocationTriggerListener = 16;
    public const int Parent = 17;
    public const int Place = 18;
    public const int PoolView = 19;
    public const int Position = 20;
    public const int RelativePosition = 21;
    public const int Size = 22;
    public const int Trigger = 23;
    public const int View = 24;

    /// <summary>
    /// One past the highest index (24). LocationContext passes the literal 25 to its base
    /// constructor, so that value must stay equal to this one.
    /// </summary>
    public const int TotalComponents = 25;

    /// <summary>
    /// Entry i names the component at index i; for example, componentNames[13] is "Location".
    /// Reordering entries here mislabels matchers and debug output.
    /// </summary>
    public static readonly string[] componentNames = {
        "AnyFinishFlagListener",
        "Asset",
        "AssetLoaded",
        "CalculatedDistanceRace",
        "Chunk",
        "Destroyed",
        "Distance",
        "FinishFlag",
        "FlagTrigger",
        "InitSessionTime",
        "InitStraightToFinishDistance",
        "Layer",
        "LocationAnyPlaceListener",
        "Location",
        "LocationParentListener",
        "LocationPositionListener",
        "LocationTriggerListener",
        "Parent",
        "Place",
        "PoolView",
        "Position",
        "RelativePosition",
        "Size",
        "Trigger",
        "View"
    };

    /// <summary>
    /// Entry i is the type stored at index i; for example, componentTypes[20] is PositionComponent.
    /// This array must line up with the names array entry for entry.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AnyFinishFlagListenerComponent),
        typeof(AssetComponent),
        typeof(AssetLoadedComponent),
        typeof(CalculatedDistanceRaceComponent),
        typeof(ChunkComponent),
        typeof(DestroyedComponent),
        typeof(DistanceComponent),
        typeof(FinishFlagComponent),
        typeof(FlagTriggerComponent),
        typeof(InitSessionTimeComponent),
        typeof(InitStraightToFinishDistanceComponent),
        typeof(LayerComponent),
        typeof(LocationAnyPlaceListenerComponent),
        typeof(LocationComponent),
        typeof(LocationParentListenerComponent),
        typeof(LocationPositionListenerComponent),
        typeof(LocationTriggerListenerComponent),
        typeof(ParentComponent),
        typeof(PlaceComponent),
        typeof(PoolViewComponent),
        typeof(PositionComponent),
        typeof(RelativePositionComponent),
        typeof(SizeComponent),
        typeof(TriggerComponent),
        typeof(ViewComponent)
    };
}
