/// <summary>
/// Puts RewardFeature before RewardsVfxSystems on the Update list, so each update executes them in
/// that order.
/// </summary>
public sealed class RewardFeaturesController : GameStateFeaturesController
{
    public RewardFeaturesController(Contexts contexts, Services services)
    {
        AddUpdateFeature(new RewardFeature(contexts, services));
        AddUpdateFeature(new RewardsVfxSystems(contexts, services));
    }
}
