/*
 * Ends a pursuit run in success once the unique wave entity carries both Wave and Finished.
 * Finished is set both by the timer path and by the cars-remaining path after the last wave, and
 * either one leads here. The player's car is marked finished, and a game entity is created with
 * place 1, the race result and the car's analytics, pointing back at the car. An analytics event
 * is then logged for the final wave, and that wave number is added to the pursuit stars count.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitFinishedSystem : ReactiveSystem<PursuitEntity>
{
    private readonly GameContext gameContext;
    private readonly ProposalContext proposalContext;
    private readonly StatsContext statsContext;

    private readonly IGroup<CarEntity> playerCarGroup;
    
    private readonly AnalyticsService analyticsService;

    public PursuitFinishedSystem(Contexts contexts, Services services) : base(contexts.pursuit)
    {
        gameContext = contexts.game;
        proposalContext = contexts.proposal;
        statsContext = contexts.stats;

        playerCarGroup = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Player));

        analyticsService = services.AnalyticsService;
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context)
    {
        return context.CreateCollector(PursuitMatcher.Wave.Added(), PursuitMatcher.Finished.Added());
    }

    protected override bool Filter(PursuitEntity entity)
    {
        return entity.isWave && entity.isFinished;
    }

    protected override void Execute(List<PursuitEntity> entities)
    {
        // Exactly one car with both Car and Player is expected to match here.
        var car = playerCarGroup.GetSingleEntity();
        car.isFinished = true;

        var gameEntity = gameContext.CreateEntity();
        gameEntity.AddPlace(1);
        gameEntity.AddRaceResult(RaceResultType.AllBotsDestroyed);
        gameEntity.AddCarAnalytics(car.car.type, car.car.slot.shell.level, car.car.data.classType);
        gameEntity.isPlayer = true;
        gameEntity.AddHandler(car);

        // Wave is unique, so the collected list holds only the one wave entity.
        var wave = entities[0].waveNumber.value;
        
        analyticsService.CreateFirebaseEvent($"pursuit_wave_{wave}", new Dictionary<string, object>
        {
            {"bots_killed", statsContext.copsDestroyedEntity.integer.value},
            {"wave_result", 1}
        });

        var proposalEntity = proposalContext.pursuitStarsEntity;

        // Stars are only added while the stars entity has no TimeRemaining. For example, 4 stars
        // after clearing wave 5 become 9, and the Persisted flag is then cleared.
        if (!proposalEntity.hasTimeRemaining)
        {
            proposalEntity.ReplaceInteger(proposalEntity.integer.value + wave);
            proposalContext.pursuitStarsEntity.isPersisted = false;
        }
    }
}
