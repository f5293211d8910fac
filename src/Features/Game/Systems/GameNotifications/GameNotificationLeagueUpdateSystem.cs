/*
 * Requests a League notification refresh when a rank meta entity gains an ActualInteger greater
 * than zero. Zero or negative values are filtered out, and a batch of several matching entities
 * still produces just one update request.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameNotificationLeagueUpdateSystem : ReactiveSystem<MetaEntity> {
    private readonly GameService gameService;
    
    public GameNotificationLeagueUpdateSystem(Contexts contexts, Services services) : base(contexts.meta) {
        gameService = services.GameService;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.ActualInteger.Added());
    }

    protected override bool Filter(MetaEntity entity) {
        return entity.isRank && entity.hasActualInteger && entity.actualInteger.value > 0;
    }

    protected override void Execute(List<MetaEntity> entities) {
        gameService.CreateGameNotificationUpdate(GameNotificationType.League);
    }
}
