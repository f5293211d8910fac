/// <summary>
/// Lists the three states tracked for a harpoon hook.
/// </summary>
public enum HarpoonHookState
{
	FreeFlight,
	Overtake,
	EmptyReel
}
