/// <summary>
/// Runs view systems in this order: destroy views, create views from assets, then parent, position,
/// scale and sibling index updates.
/// </summary>
public sealed class ViewSystems : Feature {
    public ViewSystems(Contexts contexts, Services services) {
        Add(new MultiDestroySystem(contexts, services));
        Add(new MultiViewSystem(contexts, services));
        Add(new MultiParentSystem(contexts, services));
        Add(new MultiPositionSystem(contexts, services));
        Add(new MultiScaleSystem(contexts, services));
        Add(new SiblingIndexSystem(contexts, services));
    }
}
