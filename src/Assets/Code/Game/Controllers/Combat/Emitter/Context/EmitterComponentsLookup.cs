/// <summary>
/// Fixed table of component indices for the Emitter context. Each constant is a slot number, and
/// the two arrays below hold that slot's display name and component type at the same position.
/// EmitterMatcher builds its matchers from these integers.
/// </summary>
public static class EmitterComponentsLookup {

    /// <summary>
    /// Indices run from 0 to 14 without gaps, in alphabetical order of name, and must stay in step
    /// with both arrays below.
    /// </summary>
    public const int AbilityRootEmitter = 0;
    public const int Asset = 1;
    public const int AssetLoaded = 2;
    public const int Destroyed = 3;
    public const int Emitter = 4;
    public const int EmitterHandlerRemovedListener = 5;
    public const int EmitterParentListener = 6;
    public const int EmitterPositionListener = 7;
    public const int EmitterShake = 8;
    public const int EmitterShakeListener = 9;
    public const int Handler = 10;
    public const int Parent = 11;
    public const int PoolView = 12;
    public const int Position = 13;
    public const int View = 14;

    /// <summary>
    /// Equals the number of index constants and the length of both arrays: 15 slots for indices 0
    /// through 14.
    /// </summary>
    public const int TotalComponents = 15;

    /// <summary>
    /// Position in this array is the component index, so componentNames[13] reads "Position",
    /// matching the Position constant.
    /// </summary>
    public static readonly string[] componentNames = { 
        "AbilityRootEmitter",
        "Asset",
        "AssetLoaded",
        "Destroyed",
        "Emitter",
        "EmitterHandlerRemovedListener",
        "EmitterParentListener",
        "EmitterPositionListener",
        "EmitterShake",
        "EmitterShakeListener",
        "Handler",
        "Parent",
        "PoolView",
        "Position",
        "View"
    };

    /// <summary>
    /// Uses the same ordering as componentNames, so componentTypes[4] is EmitterComponent, matching
    /// Emitter = 4; a reordered entry would link an index to the wrong type.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AbilityRootEmitterComponent),
        typeof(AssetComponent),
        typeof(AssetLoadedComponent),
        typeof(DestroyedComponent),
        typeof(EmitterComponent),
        typeof(EmitterHandlerRemovedListenerComponent),
        typeof(EmitterParentListenerComponent),
        typeof(EmitterPositionListenerComponent),
        typeof(EmitterShakeComponent),
        typeof(EmitterShakeListenerComponent),
        typeof(HandlerComponent),
        typeof(ParentComponent),
        typeof(PoolViewComponent),
        typeof(PositionComponent),
        typeof(ViewComponent)
    };
}
