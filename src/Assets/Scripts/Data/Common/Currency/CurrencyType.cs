/// <summary>
/// Currency kinds with explicit values; None is 0, so a default-initialized field means no
/// currency.
/// </summary>
public enum CurrencyType
{
    None = 0,
    Coin = 1,
    Gem = 2,
    Gear = 3,
}
