/*
 * Runs the pre-race countdown: each frame lowers TimeToStartGame by delta times its entity's
 * TimeScale and fires sound, announcer and light vibration once per whole-number step. At zero or
 * below it plays the go sound and flags the entity destroyed; StartGameSystem reacts to the
 * countdown's removal, and teardown removes one still running.
 */
using Entitas;
using UnityEngine;

public sealed class TimeToStartGameSystem : IExecuteSystem, ITearDownSystem {

    private readonly GameContext gameContext;
    private readonly ITimeService timeService;
    private readonly AnnouncerService announcerService;
    private readonly VibrationService vibrationService;
    private readonly SoundService soundService;

    /// <summary>
    /// Last floored countdown value, so each step fires once; it is not reset between games.
    /// </summary>
    private int tempTime;

    public TimeToStartGameSystem(Contexts contexts, Services services) {
        gameContext = contexts.game;
        timeService = services.TimeService;
        announcerService = services.AnnouncerService;
        vibrationService = services.VibrationService;
        soundService = services.SoundService;
    }

    public void Execute() {
        if(!gameContext.hasTimeToStartGame) {
            return;
        }

        GameEntity gameEntity = gameContext.timeToStartGameEntity;
        gameEntity.timeToStartGame.value 
            -= timeService.DeltaTime() * (!gameEntity.hasTimeScale ? 1 : gameEntity.timeScale.value);

        int time = Mathf.FloorToInt(gameEntity.timeToStartGame.value);
        if(tempTime != time) {
            // Starting from 4, values in [2,3) announce Three, [1,2) Two and [0,1) One, while
            // floor 3 plays nothing.
            switch (time) {
                case 2:
                    soundService.PlaySound("ui_start_countdown");
                    announcerService.CreateAnnouncer(AnnouncerType.Three, true, true);
                    vibrationService.CreateVibrationEntity(VibrationType.ImpactLight);
                    break;
                case 1:
                    soundService.PlaySound("ui_start_countdown");
                    announcerService.CreateAnnouncer(AnnouncerType.Two, true, true);
                    vibrationService.CreateVibrationEntity(VibrationType.ImpactLight);
                    break;
                case 0:
                    soundService.PlaySound("ui_start_countdown");
                    announcerService.CreateAnnouncer(AnnouncerType.One, true, true);
                    vibrationService.CreateVibrationEntity(VibrationType.ImpactLight);
                    break;
            }
            tempTime = time;
        }

        if(gameEntity.timeToStartGame.value <= 0) {
            // Pursuit still hears the go sound but gets no Go announcer or medium vibration.
            if(gameContext.activeGameMode.value != GameMode.Pursuit) {
                announcerService.CreateAnnouncer(AnnouncerType.Go, true, true);
                vibrationService.CreateVibrationEntity(VibrationType.ImpactMedium);
            }
            soundService.PlaySound("ui_start_countdown_go");
            gameEntity.isDestroyed = true;
        }
    }

    public void TearDown() {
        if(gameContext.hasTimeToStartGame) {
            gameContext.RemoveTimeToStartGame();
        }
    }
}
