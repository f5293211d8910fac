/// <summary>
/// Popup kinds with explicit values. Card is implicitly 0, no member takes 1, 10, or 16 to 24, and
/// None sits at 1000.
/// </summary>
public enum PopupType {
    Card,
    MiniBankCoins = 2,
    MiniBankGems = 3,
    Shell = 4,
    ShellCard = 5,
    Settings = 6,
    ChestBoost = 7,
    Message = 8,
    ConnectionLost = 9,
    ModeSelect = 11,
    RateUs = 12,
    LeagueReward = 13,
    DailyMissions = 14,
    BossReward = 15,
    IntegerDynamic = 25,
    SwitchPlane = 26,
    ShellDust = 27,
    ModeSelectLocked = 28,
    ModeSelectSpeedUp = 29,

    None = 1000
}
