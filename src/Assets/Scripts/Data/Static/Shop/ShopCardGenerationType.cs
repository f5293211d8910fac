/// <summary>
/// Rules for generating shop cards: unlocked by a boss, or simply unlocked.
/// </summary>
public enum ShopCardGenerationType {
    IsUnlockedByBoss,
    IsUnlocked
}
