public enum UiVfxType {
	LeagueShine,
	PursuitStarNew,
	RedundantRemoved
}
