/*
 * Hangar car systems in add order: cars created from slots, then emitter teardown, then flagging
 * every car as destroyed at teardown.
 */
using Entitas;

public sealed class HangarCarSystems : Feature {

    public HangarCarSystems(Contexts contexts, Services services) {
        Add(new CreateHangarCarSystem(contexts, services));
        Add(new TearDownEmitterSystem(contexts, services));
        Add(new DestroyHangarCarSystem(contexts, services));
    }
}
