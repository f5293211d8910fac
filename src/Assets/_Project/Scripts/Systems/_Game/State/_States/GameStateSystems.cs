/*
 * Feature running only the delayed state countdown.
 */
using Entitas;


public class GameStateSystems : Feature {

    public GameStateSystems(Contexts contexts, Services services) {
        Add(new DelayedStateSystem(contexts, services));
    }
}
