/// <summary>
/// Race kinds: Default races, Pursuit waves of cops, and Boss races.
/// </summary>
public enum GameMode {
	Default,
	Pursuit,
	Boss
}
