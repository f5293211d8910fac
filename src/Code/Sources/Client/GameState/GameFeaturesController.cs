// The race: Start, Game and Result in one lifetime, so that the finish data and the result chest survive until
// the game leaves the result screen.
public sealed class GameFeaturesController : GameStateFeaturesController
{
    public GameFeaturesController(Contexts contexts, Services services)
    {
        AddUpdateFeature(new ScenarioSystems(contexts, services));
        AddUpdateFeature(new GameSystems(contexts, services));
        AddUpdateFeature(new GameLocationSystems(contexts, services));
        AddUpdateFeature(new MotionSystems(contexts, services));
        AddUpdateFeature(new GameCarSystems(contexts, services));
        AddUpdateFeature(new CardSystems(contexts, services));
        AddUpdateFeature(new AbilityElementSystems(contexts, services));
        AddUpdateFeature(new AbilityRocketSystems(contexts, services));
        AddUpdateFeature(new PursuitSystems(contexts, services));
        AddUpdateFeature(new AnnouncerSystems(contexts, services));
        AddUpdateFeature(new ScenarioEventSystems(contexts));
    }
}
