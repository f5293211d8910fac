/// <summary>
/// Registers ten features, all on the regular Update list, so each Execute(UpdateType.Update) runs
/// them in exactly this order, from HangarSlotSystems first to HangarButtonsSystems last; no other
/// update type receives any feature.
/// </summary>
public class HangarFeaturesController : GameStateFeaturesController
{
    public HangarFeaturesController(Contexts contexts, Services services)
    {
        AddUpdateFeature(new HangarSlotSystems(contexts, services));
        AddUpdateFeature(new HangarShellsSystems(contexts, services));
        AddUpdateFeature(new HangarCardsSystems(contexts, services));
        AddUpdateFeature(new HangarCarSystems(contexts, services));
        AddUpdateFeature(new HangarLocationSystems(contexts, services));
        AddUpdateFeature(new TutorialSystems(contexts, services));
        AddUpdateFeature(new HangarMainVfxSystems(contexts, services));
        AddUpdateFeature(new OpeningChestsViewSystems(contexts, services));
        AddUpdateFeature(new ProposalViewSystems(contexts, services));
        AddUpdateFeature(new HangarButtonsSystems(contexts, services));
    }
}
