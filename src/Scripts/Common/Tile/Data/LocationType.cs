/// <summary>
/// Location kinds: suburb or hangar.
/// </summary>
public enum LocationType {
    Suburb,
    Hangar
}
