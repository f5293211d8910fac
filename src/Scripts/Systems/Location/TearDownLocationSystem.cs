/*
 * On teardown, flags every Location entity and every Layer entity as Destroyed; removing them is
 * left to other systems.
 */
using Entitas;

public class TearDownLocationSystem : ITearDownSystem {

    readonly IGroup<LocationEntity> locations;
    readonly IGroup<LocationEntity> layers;

    public TearDownLocationSystem(Contexts contexts, Services services) {
        locations = contexts.location.GetGroup(LocationMatcher.Location);
        layers = contexts.location.GetGroup(LocationMatcher.Layer);
    }

    public void TearDown() {
        foreach(var e in locations) {
            e.isDestroyed = true;
        }
        foreach (var e in layers) {
            e.isDestroyed = true;
        }
    }
}
