/// <summary>
/// Lists four Gradle tag kinds, implicitly numbered 0 to 3 in listed order.
/// </summary>
public enum AndroidGradleTagType
{
    Dependencies,
    Repositories,
    PluginsAbove,
    PluginsBelow
}
