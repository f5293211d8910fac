/// <summary>
/// Registers only ShopStateSystems, on the Update list; the other update types stay empty.
/// </summary>
public sealed class ShopFeaturesController : GameStateFeaturesController
{
    public ShopFeaturesController(Contexts contexts, Services services)
    {
        AddUpdateFeature(new ShopStateSystems(contexts, services));
    }
}
