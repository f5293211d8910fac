/// <summary>
/// Shop button data paired with an isActive flag.
/// </summary>
public struct ShopButtonDataActive {
    public bool isActive;
    public ShopButtonData buttonData;
}
