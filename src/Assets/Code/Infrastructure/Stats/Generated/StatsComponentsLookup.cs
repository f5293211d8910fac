/*
 * Gives each stats component a fixed integer index and keeps two parallel tables, componentNames
 * and componentTypes. One index can then find the constant, the display name and the Type of the
 * same component, because position k in both arrays belongs to the constant whose value is k.
 */
using System;

public static class StatsComponentsLookup {

    /// <summary>
    /// Indices run from 0 to 25 with no gaps, in alphabetical order of name ignoring case. Adding a
    /// component means renumbering every constant after it and shifting both arrays in the same
    /// way.
    /// </summary>
    public const int AnyUsersListener = 0;
    public const int BotsDestroyed = 1;
    public const int BucksSpend = 2;
    public const int CardsInMatchUsed = 3;
    public const int CarJumpCount = 4;
    public const int CharacterDanceCount = 5;
    public const int CoinsSpend = 6;
    public const int CopsDestroyed = 7;
    public const int CountRace = 8;
    public const int Destroyed = 9;
    public const int FirstPlaceRaceCount = 10;
    public const int FirstPlaceRaceCountInDay = 11;
    public const int FloatNumber = 12;
    public const int GemsSpend = 13;
    public const int InMatchStats = 14;
    public const int Integer = 15;
    public const int MissionsCompletedCount = 16;
    public const int OpenedChests = 17;
    public const int PurchaseCount = 18;
    public const int SessionsCount = 19;
    public const int StatsAnyIntegerListener = 20;
    public const int StatsIntegerListener = 21;
    public const int Users = 22;
    public const int UsersCooldown = 23;
    public const int VideoWatched = 24;
    public const int View = 25;

    /// <summary>
    /// Equals the number of index constants (0 through 25 gives 26) and the length of both arrays
    /// below, so it must grow with every added component.
    /// </summary>
    public const int TotalComponents = 26;

    /// <summary>
    /// Entry k is the name of the constant whose value is k; for example, position 9 holds
    /// "Destroyed", matching Destroyed = 9.
    /// </summary>
    public static readonly string[] componentNames = {
        "AnyUsersListener",
        "BotsDestroyed",
        "BucksSpend",
        "CardsInMatchUsed",
        "CarJumpCount",
        "CharacterDanceCount",
        "CoinsSpend",
        "CopsDestroyed",
        "CountRace",
        "Destroyed",
        "FirstPlaceRaceCount",
        "FirstPlaceRaceCountInDay",
        "FloatNumber",
        "GemsSpend",
        "InMatchStats",
        "Integer",
        "MissionsCompletedCount",
        "OpenedChests",
        "PurchaseCount",
        "SessionsCount",
        "StatsAnyIntegerListener",
        "StatsIntegerListener",
        "Users",
        "UsersCooldown",
        "VideoWatched",
        "View"
    };

    /// <summary>
    /// Entry k is the component Type for index k; for example, position 15 holds IntegerComponent,
    /// matching Integer = 15. Any change in order here would pair a name or index with the wrong
    /// type.
    /// </summary>
    public static readonly Type[] componentTypes = {
        typeof(AnyUsersListenerComponent),
        typeof(BotsDestroyedComponent),
        typeof(BucksSpendComponent),
        typeof(CardsInMatchUsedComponent),
        typeof(CarJumpCountComponent),
        typeof(CharacterDanceCountComponent),
        typeof(CoinsSpendComponent),
        typeof(CopsDestroyedComponent),
        typeof(CountRaceComponent),
        typeof(DestroyedComponent),
        typeof(FirstPlaceRaceCountComponent),
        typeof(FirstPlaceRaceCountInDayComponent),
        typeof(FloatNumberComponent),
        typeof(GemsSpendComponent),
        typeof(InMatchStatsComponent),
        typeof(IntegerComponent),
        typeof(MissionsCompletedCountComponent),
        typeof(OpenedChestsComponent),
        typeof(PurchaseCountComponent),
        typeof(SessionsCountComponent),
        typeof(StatsAnyIntegerListenerComponent),
        typeof(StatsIntegerListenerComponent),
        typeof(UsersComponent),
        typeof(UsersCooldownComponent),
        typeof(VideoWatchedComponent),
        typeof(ViewComponent)
    };
}
