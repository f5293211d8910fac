/// <summary>
/// Lists three Android manifest parent levels, numbered 0 to 2 in declaration order.
/// </summary>
public enum AndroidManifestParent
{
    Manifest,
    Application,
    MainActivity
}
