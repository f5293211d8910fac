/// <summary>
/// Car start kinds, with None as the first, default value.
/// </summary>
public enum StartType
{
	None,
	SlipWheels,
	WorkEngine,
	ExhaustPipeShot
}
