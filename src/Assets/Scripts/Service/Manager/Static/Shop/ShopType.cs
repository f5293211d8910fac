/// <summary>
/// Shop kinds with explicit values that start at 1, from Chest to Car.
/// </summary>
public enum ShopType
{
    Chest = 1,
    Card = 2,
    Coin = 3,
    Offer = 4,
    Gem = 5,
    Car = 6,
}
