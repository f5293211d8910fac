/// <summary>
/// Groups the announcer systems into one feature; Entitas runs them in the order added, so
/// AnnouncerTimeSystem ticks the announcer timers before the systems below run in the same frame,
/// and the pursuit and boss tutorial create systems run before their remove systems.
/// </summary>
public sealed class AnnouncerSystems : Feature
{
    public AnnouncerSystems(Contexts contexts, Services services) : base()
    {
        Add(new AnnouncerTimeSystem(contexts, services));
        Add(new AnnouncersBlockSystem(contexts, services));
        Add(new AnnouncerAbilitySystem(contexts, services));
        Add(new AnnouncerDamageSystem(contexts, services));
        Add(new AnnouncerSpeedAbilitiesSystem(contexts, services));
        Add(new PursuitAnnouncerKillSystem(contexts, services));
        Add(new PursuitAnnouncerWaveSystem(contexts, services));
        Add(new AnnouncersDelaySystem(contexts, services));
        Add(new AnnouncerReduceTimeSystem(contexts, services));
        Add(new PursuitTutorialCreateSystem(contexts, services));
        Add(new PursuitTutorialRemoveSystem(contexts, services));
        Add(new BossTutorialCreateSystem(contexts, services));
        Add(new BossTutorialRemoveSystem(contexts, services));
    }
}
