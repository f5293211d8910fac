/// <summary>
/// Gives each Bot context component a fixed integer index. componentNames and componentTypes are
/// listed in that same index order, so position i in either array belongs to the constant with
/// value i.
/// </summary>
public static class BotComponentsLookup {

    public const int BotAction = 0;
    public const int BotHandlerRemovedListener = 1;
    public const int BotPresetProvider = 2;
    public const int BotShellProvider = 3;
    public const int BotTimeScaleListener = 4;
    public const int BotTimeScaleRemovedListener = 5;
    public const int Handler = 6;
    public const int TimeScale = 7;

    /// <summary>
    /// Counts the eight constants; both arrays must keep exactly this many entries, in this order.
    /// </summary>
    public const int TotalComponents = 8;

    public static readonly string[] componentNames = {
        "BotAction",
        "BotHandlerRemovedListener",
        "BotPresetProvider",
        "BotShellProvider",
        "BotTimeScaleListener",
        "BotTimeScaleRemovedListener",
        "Handler",
        "TimeScale"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(BotActionComponent),
        typeof(BotHandlerRemovedListenerComponent),
        typeof(BotPresetProviderComponent),
        typeof(BotShellProviderComponent),
        typeof(BotTimeScaleListenerComponent),
        typeof(BotTimeScaleRemovedListenerComponent),
        typeof(HandlerComponent),
        typeof(TimeScaleComponent)
    };
}
