/// <summary>
/// Phase the game is in. The stop-on-connection-loss check requires Game.
/// </summary>
public enum GameState {
	None,
	Start,
	Game,
	Result,
	Reward,
	HangarMain,
	HangarCards,
	HangarCars,
	HangarCarsDusting,
	Shop,
	League,
	Collection,
	Clans
}
