/// <summary>
/// Registers only LeagueSystems, on the Update list; the other update types stay empty.
/// </summary>
public class LeagueFeaturesController : GameStateFeaturesController
{
    public LeagueFeaturesController(Contexts contexts, Services services)
    {
        AddUpdateFeature(new LeagueSystems(contexts, services));
    }
}
