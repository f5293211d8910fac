/*
 * Mode setup, then per-frame cooldown countdown, then view cleanup when mode select closes.
 */
using Entitas;


public class GameModeSystems : Feature {

    public GameModeSystems(Contexts contexts, Services services) {
        Add(new GameModeInitializeSystem(contexts, services));
        Add(new GameModeCooldownReduceUpdateSystem(contexts, services));
        Add(new ModeSelectButtonRemoveViewSystem(contexts, services));
    }
}
