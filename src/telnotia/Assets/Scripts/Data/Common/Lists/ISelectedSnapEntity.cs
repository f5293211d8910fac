/// <summary>
/// Settable isSelectedSnap flag for entity types that implement it.
/// </summary>
public interface ISelectedSnapEntity {
    bool isSelectedSnap { get; set; }
}
