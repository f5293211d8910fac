/*
 * Feature holding only the system that catches up time after pause.
 */
using Entitas;

public sealed class PauseGameTimeSystems : Feature {

    public PauseGameTimeSystems(Contexts contexts, Services services) {
        Add(new CalculatePassedTimeSystem(contexts, services));
    }
}
