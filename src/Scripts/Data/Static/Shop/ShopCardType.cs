/// <summary>
/// Shop card kinds: free, ads, or currency.
/// </summary>
public enum ShopCardType {
    Free,
    Ads,
    Currency
}
