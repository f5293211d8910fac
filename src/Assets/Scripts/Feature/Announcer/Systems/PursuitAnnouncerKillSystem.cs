/*
 * Shows a killstreak announcer during a pursuit wave whenever a game entity gains or changes its
 * killstreak component.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitAnnouncerKillSystem : ReactiveSystem<GameEntity>
{
    private readonly PursuitContext pursuitContext;
    private readonly AnnouncerService announcerService;

    public PursuitAnnouncerKillSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        pursuitContext = contexts.pursuit;
        announcerService = services.AnnouncerService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Killstreak);
    }

    protected override bool Filter(GameEntity entity)
    {
        return pursuitContext.isWave && entity.hasKillstreak;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        // Only the first collected entity is read, so at most one announcer per frame; when the
        // lookup yields no AnnouncerType for that count, nothing is shown.
        if (Data.Announcers.GetKillstreakAnnouncer(entities[0].killstreak.value) is AnnouncerType type)
        {
            announcerService.CreateAnnouncer(type, true, true);
        }
    }
}
