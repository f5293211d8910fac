/// <summary>
/// Picks a car entity to serve as the target of the given ability type.
/// </summary>
public interface ICarSelector
{
	CarEntity GetCar(CardType abilityType);
}
