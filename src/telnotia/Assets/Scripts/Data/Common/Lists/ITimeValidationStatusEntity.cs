/// <summary>
/// Accessors to test, add, replace or remove a component that holds a TimeValidationStatus value on
/// an entity.
/// </summary>
public interface ITimeValidationStatusEntity {
    TimeValidationStatusComponent timeValidationStatus { get; }
    bool hasTimeValidationStatus { get; }

    void AddTimeValidationStatus(TimeValidationStatus newValue);

    void ReplaceTimeValidationStatus(TimeValidationStatus newValue);

    void RemoveTimeValidationStatus();
}
