/// <summary>
/// Entitas-style accessors to test, add, replace or remove a float time-scale component.
/// </summary>
public interface ITimeScaleEntity {
    TimeScaleComponent timeScale { get; }
    bool hasTimeScale { get; }
    void AddTimeScale(float newValue);
    void ReplaceTimeScale(float newValue);
    void RemoveTimeScale();
}
