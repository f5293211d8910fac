/*
 * When a result, pursuit or boss result screen opens, schedules the race-end announcer and sets
 * how long the screen waits before it proceeds. The player's race result decides the base delay,
 * the game mode decides which announcer, and the total is written as DelayTime on the screen
 * entity, which UiDelayTimeReduceSystem later counts down.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ResultDynamicsSystem : ReactiveSystem<UiEntity>
{
    private readonly GameContext gameContext;
    private readonly UiContext uiContext;

    private readonly IGroup<GameEntity> playerFinishDataGroup;

    private readonly AnnouncerService announcerService;

    public ResultDynamicsSystem(Contexts contexts, Services services) : base(contexts.ui)
    {
        gameContext = contexts.game;
        uiContext = contexts.ui;

        playerFinishDataGroup = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.RaceResult, GameMatcher.Player));

        announcerService = services.AnnouncerService;
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        return context.CreateCollector(UiMatcher.Screen.Added());
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.hasScreen && (entity.screen.type == ScreenType.Result || entity.screen.type == ScreenType.Pursuit || entity.screen.type == ScreenType.BossResult);
    }

    protected override void Execute(List<UiEntity> entities)
    {
        // Expects exactly one entity with both RaceResult and Player in the game context.
        GameEntity playerFinishData = playerFinishDataGroup.GetSingleEntity();

        float delay = playerFinishData.raceResult.type switch
        {
            RaceResultType.PlayerDestroyed => Data.Camera.onPlayerTargetKilledAnnouncerDelay,
            _ => Data.Camera.onPlayerTargetAliveAnnouncerDelay
        };

        float delayTime = delay;

        // Default and Boss add the result screen delay on top, e.g. base 1 and extra 2 give a
        // DelayTime of 3; Pursuit and any other mode create no announcer and keep the base delay
        // alone.
        switch (gameContext.activeGameMode.value)
        {
            case GameMode.Default:
                AnnouncerType announcerType = announcerService.GetAnnouncerByRacePlace(playerFinishData.place.value);
                announcerService.CreateDelayedAnnouncer(announcerType, delay);
                delayTime += Data.Camera.onPlayerTargetResultScreenDelay;
                break;
            case GameMode.Boss:
                // First place counts as victory; any other place is defeat.
                var bossRaceResult = playerFinishData.place.value == 1 ? AnnouncerType.Victory : AnnouncerType.Defeat;
                announcerService.CreateDelayedAnnouncer(bossRaceResult, delay);
                delayTime += Data.Camera.onPlayerTargetResultScreenDelay;
                break;
            case GameMode.Pursuit:
                break;
        }
        
        entities[0].ReplaceDelayTime(delayTime);
    }
}
