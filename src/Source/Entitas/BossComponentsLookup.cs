/// <summary>
/// Maps the Boss context's single component, BossLevel, to index 0 along with its name and type.
/// </summary>
public static class BossComponentsLookup {

    public const int BossLevel = 0;

    public const int TotalComponents = 1;

    public static readonly string[] componentNames = {
        "BossLevel"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(BossLevelComponent)
    };
}
