/// <summary>
/// Kinds of screen UI element, grouped by area: slots, cards, shells, chests, bank, league, shop,
/// collection, mode select, boss rewards and daily missions. Values are explicit and jump around;
/// for example, EmptyShells is 34 and BossRewardCellAbility is 98. C# accepts duplicate values
/// without complaint, so check every existing number before choosing one for a new member.
/// </summary>
public enum ScreenElementType {
    Slot = 0,
    SlotShell = 1,
    SlotShellCard = 2,
    SlotCard = 3,
    
    Card = 5,
    CardFeature = 10,

    Shell = 6,
    ShellCard = 7,
    EmptyShells = 34,
    AddShell = 35,

    Chest = 8,
    EmptyChest = 9,
    
    MoneyCard = 12,
    BankCell = 11,
    
    LeagueLinkInitial = 13,
    LeagueLink = 14,
    LeagueLinkFinal = 15,
    LeagueRank = 16,
    LeagueMedal = 17,
    LeagueMedalActive = 18,
    LeagueMedalEmpty = 19,

    ShopButton = 20,
    ShopCurrencyCell = 21,
    ShopChestCell = 22,
    ShopFreeCurrencyCell = 23,
    ShopFreeChestCell = 24,

    CollectionNode = 25,
    CollectionCardCell = 26,
    CollectionShellCell = 27,

    ModeSelectButton = 28,
    ModeSelectButtonWithSpeedUp = 29,

    BossRewardCellAbility = 98,
    BossRewardCellCar = 99,

    DailyMission = 40,
    DailyMissionReward = 42,
    DailyMissionsButton = 43,
    
    ShopCard = 30,
    ShopCardFree = 31,
    ShopCardHeader = 32,

    ShopCar = 37,
    ShopCarHeader = 36,

    CardEmpty = 38,
}
