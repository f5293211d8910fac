/// <summary>
/// Assigns each Camera context component a fixed index from 0 to 21 and lists its name and runtime
/// type in that same order. So componentNames[i] and componentTypes[i] describe the component whose
/// constant is i.
/// </summary>
public static class CameraComponentsLookup {

    public const int Asset = 0;
    public const int AssetLoaded = 1;
    public const int Blur = 2;
    public const int CameraBlurListener = 3;
    public const int CameraBlurRemovedListener = 4;
    public const int Camera = 5;
    public const int CameraHandler = 6;
    public const int CameraMoving = 7;
    public const int CameraParentListener = 8;
    public const int CameraPositionListener = 9;
    /// <summary>
    /// Destroyed is 10 here but 5 in the Analytics context. Indices are per context, so a constant
    /// from one lookup must not be used with another context's entities.
    /// </summary>
    public const int Destroyed = 10;
    public const int Main = 11;
    public const int MoveInfo = 12;
    public const int Parent = 13;
    public const int PoolView = 14;
    public const int Position = 15;
    public const int PostEffect = 16;
    public const int RawPosition = 17;
    public const int RelativePosition = 18;
    public const int SpeedVfx = 19;
    public const int Tweener = 20;
    /// <summary>
    /// View is 21 here and 11 in Analytics, though both arrays list the same ViewComponent type.
    /// </summary>
    public const int View = 21;

    /// <summary>
    /// One past the last index, View at 21. A new component needs a constant, a name and a type at
    /// the same position, and this value raised by one.
    /// </summary>
    public const int TotalComponents = 22;

    public static readonly string[] componentNames = {
        "Asset",
        "AssetLoaded",
        "Blur",
        "CameraBlurListener",
        "CameraBlurRemovedListener",
        "Camera",
        "CameraHandler",
        "CameraMoving",
        "CameraParentListener",
        "CameraPositionListener",
        "Destroyed",
        "Main",
        "MoveInfo",
        "Parent",
        "PoolView",
        "Position",
        "PostEffect",
        "RawPosition",
        "RelativePosition",
        "SpeedVfx",
        "Tweener",
        "View"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(AssetComponent),
        typeof(AssetLoadedComponent),
        typeof(BlurComponent),
        typeof(CameraBlurListenerComponent),
        typeof(CameraBlurRemovedListenerComponent),
        typeof(CameraComponent),
        typeof(CameraHandlerComponent),
        typeof(CameraMovingComponent),
        typeof(CameraParentListenerComponent),
        typeof(CameraPositionListenerComponent),
        typeof(DestroyedComponent),
        typeof(MainComponent),
        typeof(MoveInfoComponent),
        typeof(ParentComponent),
        typeof(PoolViewComponent),
        typeof(PositionComponent),
        typeof(PostEffectComponent),
        typeof(RawPositionComponent),
        typeof(RelativePositionComponent),
        typeof(SpeedVfxComponent),
        typeof(TweenerComponent),
        typeof(ViewComponent)
    };
}
