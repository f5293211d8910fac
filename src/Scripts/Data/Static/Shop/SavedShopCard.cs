/// <summary>
/// Serializable saved state of one shop card offer: card type, quantity, price per card and
/// currency.
/// </summary>
[System.Serializable]
public struct SavedShopCard {
    public string id;
    public CardType type;
    public ShopCardType shopCardType;
    public int quantity;
    public int pricePerCard;
    public CurrencyType currencyType;
    public bool isBought;
}
