/// <summary>
/// Chest kinds; Advertisement is also passed as the chest type when a free shop currency reward is
/// granted.
/// </summary>
public enum ChestType
{
    Common,
    Rare,
    Epic,
    Legendary,
    Advertisement
}
