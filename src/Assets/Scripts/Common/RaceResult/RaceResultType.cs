/// <summary>
/// Race outcomes: places map to values 1 to 4, and destruction outcomes map to 5 and 6.
/// </summary>
public enum RaceResultType {
    FirstPlace = 1,
    SecondPlace = 2,
    ThirdPlace = 3,
    FourthPlace = 4,
    AllBotsDestroyed = 5,
    PlayerDestroyed = 6,
}
