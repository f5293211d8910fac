/// <summary>
/// Lists five anchor positions, four edges and center, valued 0 to 4 in order.
/// </summary>
public enum AnchorType
{
    Top,
    Bottom,
    Left,
    Right,
    Center
}
