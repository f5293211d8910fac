/// <summary>
/// Groups the collection screen systems into one feature: the startup fill first, then node fill,
/// tab activation and node teardown.
/// </summary>
public sealed class CollectionSystems : Feature
{
    public CollectionSystems(Contexts contexts, Services services) : base()
    {
        Add(new CollectionScreenFillSystem(contexts, services));
        Add(new CollectionNodeFillSystem(contexts, services));
        Add(new CollectionTabActiveSystem(contexts, services));
        Add(new CollectionNodeTearDownSystem(contexts, services));
    }
}
