/// <summary>
/// Accessors to test, add, replace or remove an integer sibling-index component.
/// </summary>
public interface ISiblingIndexEntity {
    SiblingIndexComponent siblingIndex { get; }
    bool hasSiblingIndex { get; }

    void AddSiblingIndex(int newValue);

    void ReplaceSiblingIndex(int newValue);

    void RemoveSiblingIndex();
}
