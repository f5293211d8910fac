/// <summary>
/// Lists six ui vfx kinds, numbered from zero in declaration order.
/// </summary>
public enum UiVfxType {
	LeagueShine,
	PursuitStarNew,
	RedundantRemoved,
	CoinNew,
	GemNew,
	GearNew
}
