/// <summary>
/// Kinds of game notification; None is the first value, which is zero.
/// </summary>
public enum GameNotificationType {
	None,
	Cards,
	Cars,
	CardsAndCars,
	League,
	Missions,
	Store,
	StoreFreeChests,
	StoreFreeCoins,
	StoreFreeGems,
	StoreFreeCard
}
