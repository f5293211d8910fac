/// <summary>
/// Registers one update feature, the collection systems, built from the shared contexts and
/// services.
/// </summary>
public sealed class CollectionFeaturesController : GameStateFeaturesController
{
    public CollectionFeaturesController(Contexts contexts, Services services)
    {
        AddUpdateFeature(new CollectionSystems(contexts, services));
    }
}
