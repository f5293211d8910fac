/// <summary>
/// Content kinds, used as the class of item in CurrencyAnalyticsSpend.
/// </summary>
public enum ContentClassType {
    Currency,
    Card,
    Car,
    Chest
}
