/// <summary>
/// Places a chest can belong to; None is the zero default.
/// </summary>
public enum ChestPlacementType {
    None = 0,
    Deathmatch,
    Pursuit,
    League,
    Shop
}
