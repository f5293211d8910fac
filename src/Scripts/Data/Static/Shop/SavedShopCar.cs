/// <summary>
/// Serializable saved state of one shop car offer, its price and purchase state.
/// </summary>
[System.Serializable]
public struct SavedShopCar {
    public string id;
    public Shell shell;
    public int price;
    public CurrencyType currencyType;
    public bool isBought;
    public bool isHidden;
}
