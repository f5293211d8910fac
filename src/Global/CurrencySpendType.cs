/// <summary>
/// Reasons for a currency spend, as recorded in CurrencyAnalyticsSpend.
/// </summary>
public enum CurrencySpendType {
    Unlock,
    Upgrade,
    BuyChest,
    SecondBoss
}
