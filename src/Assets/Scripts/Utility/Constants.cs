/// <summary>
/// Holds path constants; Prefabs equals the shared Resources path.
/// </summary>
public static class Constants {
	public static class Path {
		public const string Prefabs = AssetPaths.ResourcesPath;
	}
}
