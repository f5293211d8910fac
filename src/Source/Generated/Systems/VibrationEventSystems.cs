/// <summary>
/// Runs the vibration TimeRemaining added-event system before its removed-event system.
/// </summary>
public sealed class VibrationEventSystems : Feature {

    public VibrationEventSystems(Contexts contexts) {
        Add(new VibrationTimeRemainingEventSystem(contexts));
        Add(new VibrationTimeRemainingRemovedEventSystem(contexts));
    }
}
