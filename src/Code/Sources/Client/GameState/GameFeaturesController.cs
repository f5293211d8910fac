// The race: Start, Game and Result in one lifetime, so that the finish data and the result chest survive until
// the game leaves the result screen. The ability elements run before the cars' systems that create them, so that an
// element has its view (made at the end of the frame) when its systems first see it.
public sealed class GameFeaturesController : GameStateFeaturesController
{
    public GameFeaturesController(Contexts contexts, Services services)
    {
        AddUpdateFeature(new ScenarioSystems(contexts, services));
        AddUpdateFeature(new GameSystems(contexts, services));
        AddUpdateFeature(new MotionSystems(contexts, services));
        AddUpdateFeature(new AbilityElementSystems(contexts, services));
        AddUpdateFeature(new AbilityRocketSystems(contexts, services));
        AddUpdateFeature(new GameCarSystems(contexts, services));
        AddUpdateFeature(new GameLocationSystems(contexts, services));
        AddUpdateFeature(new CardSystems(contexts, services));
        AddUpdateFeature(new PursuitSystems(contexts, services));
        AddUpdateFeature(new AnnouncerSystems(contexts, services));
        AddUpdateFeature(new ScenarioEventSystems(contexts));

        // The physics effectors on the car bodies (jumps, rolls) step with the physics.
        var bodyEffectors = new Feature("Body effectors");
        bodyEffectors.Add(new BodyEffectorsLimitSystem(contexts, services));
        bodyEffectors.Add(new BodyEffectorsStartSystem(contexts, services));
        bodyEffectors.Add(new BodyEffectorsUpdateSystem(contexts, services));
        AddFixedUpdateFeature(bodyEffectors);
    }
}
