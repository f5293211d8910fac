/// <summary>
/// Settable isTimeValidationRequested flag for entity types that implement it.
/// </summary>
public interface ITimeValidationRequestedEntity {
    bool isTimeValidationRequested { get; set; }
}
