/*
 * Wires the in-game feature in order: music, then the start chain, in which loaded cars set the
 * countdown, the countdown runs, and its removal starts the session. Session timing, race
 * counters, result and boss reward handling, the killstreak timer, active-mode time scale,
 * teardown of the active mode and the game-stop systems follow.
 */
using Entitas;

public sealed class GameSystems : Feature {

    public GameSystems(Contexts contexts, Services services) {
        // Game
        Add(new GameMusicSystem(contexts, services, AudioKeys.BackgroundMusic.BACKGROUND_MUSIC_INGAME));
        Add(new StartToPlayStateSystem(contexts, services));
        Add(new TimeToStartGameSystem(contexts, services));
        Add(new StartGameSystem(contexts, services));
        Add(new SessionUpdateSystem(contexts, services));
        Add(new IncreaseRaceCountSystem(contexts, services));
        Add(new IncreaseFirstPlaceRaceCountSystem(contexts, services));

        // Result
        Add(new ResultStateOnFinishSystem(contexts, services));
        Add(new DestroyFinishDataSystem(contexts, services));
        Add(new KillstreakTimeSystem(contexts, services));

        Add(new ResultDynamicsSystem(contexts, services));
        Add(new BossResultAfterDelayActionSystem(contexts, services));
        Add(new BossRewardFillSystem(contexts, services));
        Add(new BossRewardClosedSystem(contexts, services));

        Add(new DestroyResultChestSystem(contexts, services));

        // Curve runs before Set, so a TimeScale written this frame is applied to the time service
        // in the same frame.
        Add(new ActiveGameModeTimeScaleCurveSystem(contexts, services));
        Add(new ActiveGameModeTimeScaleSetSystem(contexts, services));

        Add(new TearDownActiveGameModeSystem(contexts, services));
        
        // Stop game system
        Add(new GameStopOnInternetMissingSystem(contexts, services));
        Add(new GameStopOnApplicationPauseSystem(contexts, services));
        Add(new ConnectionLostFinishGameSystem(contexts, services));
    }
}
