/// <summary>
/// The three kinds of emitter a value of this type can name.
/// </summary>
public enum EmitterType
{
	Generator,
	Gun,
	Turbine
}
