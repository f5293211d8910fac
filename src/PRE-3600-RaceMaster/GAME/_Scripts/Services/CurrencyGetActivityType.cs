/// <summary>
/// Activities a currency gain is tagged with; None is the zero default.
/// </summary>
public enum CurrencyGetActivityType {
    None,
    MatchResult,
    Chest,
    Mission,
    Spray
}
