/// <summary>
/// Rarity tiers, ordered from Common (0) up to Legendary (4).
/// </summary>
public enum RarityType
{
    Common,
    Uncommon,
    Rare,
    Epic,
    Legendary,
}
