/// <summary>
/// Holds game-wide state in an Entitas context, one entity per unique component, found by group
/// lookup. This covers the active game mode, a delayed state, focus, pause, the game state, the
/// killstreak, the session, the start countdown, the tutorial announcer and the tutorial step.
/// Value components get a getter, a has check, and Set, Replace and Remove methods. Flag components
/// get a bool property that creates or destroys their entity. Set throws if an entity already
/// carries the component, and Replace creates it or updates it in place. Each component is meant to
/// sit on at most one entity.
/// </summary>
public sealed class GameContext : Entitas.Context<GameEntity> {

    /// <summary>
    /// Entity creation indices start at 0. The names and types in ContextInfo label entities and
    /// errors. SafeAERC keeps the set of owners that retain an entity. The last lambda is the
    /// factory for each new GameEntity.
    /// </summary>
    public GameContext()
        : base(
            GameComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Game", GameComponentsLookup.componentNames, GameComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new GameEntity()
        ) {
    }

    /// <summary>
    /// GetSingleEntity returns null when no entity has the component and throws when more than one
    /// does. Every has check below relies on that null.
    /// </summary>
    public GameEntity activeGameModeEntity { get { return GetGroup(GameMatcher.ActiveGameMode).GetSingleEntity(); } }
    /// <summary>
    /// This dereferences the entity without a check, so it throws when the component is absent.
    /// Test hasActiveGameMode first.
    /// </summary>
    public ActiveGameModeComponent activeGameMode { get { return activeGameModeEntity.activeGameMode; } }
    public bool hasActiveGameMode { get { return activeGameModeEntity != null; } }

    public GameEntity SetActiveGameMode(GameMode newValue) {
        // This guard is what keeps the component unique. Calling Set twice throws instead of
        // creating a second entity, which would make GetSingleEntity throw later.
        if (hasActiveGameMode) {
            throw new Entitas.EntitasException("Could not set ActiveGameMode!\n" + this + " already has an entity with ActiveGameModeComponent!",
                "You should check if the context already has a activeGameModeEntity before setting it or use context.ReplaceActiveGameMode().");
        }
        var entity = CreateEntity();
        entity.AddActiveGameMode(newValue);
        return entity;
    }

    /// <summary>
    /// An upsert: the first call creates a new entity, and later calls replace the value on that
    /// same entity, so the component change is signalled on it.
    /// </summary>
    public void ReplaceActiveGameMode(GameMode newValue) {
        var entity = activeGameModeEntity;
        if (entity == null) {
            entity = SetActiveGameMode(newValue);
        } else {
            entity.ReplaceActiveGameMode(newValue);
        }
    }

    public void RemoveActiveGameMode() {
        // This destroys the whole entity, not only the component, so anything else added to that
        // entity goes too. With no entity present, activeGameModeEntity is null and the call
        // throws.
        activeGameModeEntity.Destroy();
    }

    /// <summary>
    /// Same single-entity pattern, holding a GameState value separate from the main game state
    /// further below.
    /// </summary>
    public GameEntity delayedStateEntity { get { return GetGroup(GameMatcher.DelayedState).GetSingleEntity(); } }
    public DelayedStateComponent delayedState { get { return delayedStateEntity.delayedState; } }
    public bool hasDelayedState { get { return delayedStateEntity != null; } }

    public GameEntity SetDelayedState(GameState newValue) {
        if (hasDelayedState) {
            throw new Entitas.EntitasException("Could not set DelayedState!\n" + this + " already has an entity with DelayedStateComponent!",
                "You should check if the context already has a delayedStateEntity before setting it or use context.ReplaceDelayedState().");
        }
        var entity = CreateEntity();
        entity.AddDelayedState(newValue);
        return entity;
    }

    /// <summary>
    /// Use this rather than SetDelayedState when the component may already exist, as Set would
    /// throw.
    /// </summary>
    public void ReplaceDelayedState(GameState newValue) {
        var entity = delayedStateEntity;
        if (entity == null) {
            entity = SetDelayedState(newValue);
        } else {
            entity.ReplaceDelayedState(newValue);
        }
    }

    public void RemoveDelayedState() {
        delayedStateEntity.Destroy();
    }

    public GameEntity gameFocusEntity { get { return GetGroup(GameMatcher.GameFocus).GetSingleEntity(); } }

    /// <summary>
    /// Setting the current value does nothing. For example, isGameFocus = true twice leaves exactly
    /// one focus entity, and false with none present does nothing.
    /// </summary>
    public bool isGameFocus {
        get { return gameFocusEntity != null; }
        set {
            var entity = gameFocusEntity;
            if (value != (entity != null)) {
                if (value) {
                    // The flag is added to a fresh entity created for it alone.
                    CreateEntity().isGameFocus = true;
                } else {
                    // Clearing the flag destroys its entity outright.
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity gamePauseEntity { get { return GetGroup(GameMatcher.GamePause).GetSingleEntity(); } }

    /// <summary>
    /// Pause uses the same toggle rule as focus: true creates a dedicated entity if none exists,
    /// and false destroys it.
    /// </summary>
    public bool isGamePause {
        get { return gamePauseEntity != null; }
        set {
            var entity = gamePauseEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isGamePause = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// The current GameState lives here. gameState throws when hasGameState is false.
    /// </summary>
    public GameEntity gameStateEntity { get { return GetGroup(GameMatcher.GameState).GetSingleEntity(); } }
    public GameStateComponent gameState { get { return gameStateEntity.gameState; } }
    public bool hasGameState { get { return gameStateEntity != null; } }

    /// <summary>
    /// Throws if a game state already exists, so switching states later should go through
    /// ReplaceGameState.
    /// </summary>
    public GameEntity SetGameState(GameState newState) {
        if (hasGameState) {
            throw new Entitas.EntitasException("Could not set GameState!\n" + this + " already has an entity with GameStateComponent!",
                "You should check if the context already has a gameStateEntity before setting it or use context.ReplaceGameState().");
        }
        var entity = CreateEntity();
        entity.AddGameState(newState);
        return entity;
    }

    /// <summary>
    /// Replaces the value on the existing entity instead of destroying and re-creating it.
    /// </summary>
    public void ReplaceGameState(GameState newState) {
        var entity = gameStateEntity;
        if (entity == null) {
            entity = SetGameState(newState);
        } else {
            entity.ReplaceGameState(newState);
        }
    }

    public void RemoveGameState() {
        gameStateEntity.Destroy();
    }

    /// <summary>
    /// The killstreak is an int on its own entity, read through killstreak and throwing when
    /// hasKillstreak is false.
    /// </summary>
    public GameEntity killstreakEntity { get { return GetGroup(GameMatcher.Killstreak).GetSingleEntity(); } }
    public KillstreakComponent killstreak { get { return killstreakEntity.killstreak; } }
    public bool hasKillstreak { get { return killstreakEntity != null; } }

    public GameEntity SetKillstreak(int newValue) {
        if (hasKillstreak) {
            throw new Entitas.EntitasException("Could not set Killstreak!\n" + this + " already has an entity with KillstreakComponent!",
                "You should check if the context already has a killstreakEntity before setting it or use context.ReplaceKillstreak().");
        }
        var entity = CreateEntity();
        entity.AddKillstreak(newValue);
        return entity;
    }

    /// <summary>
    /// For example, ReplaceKillstreak(1) with no entity creates one holding 1. A later
    /// ReplaceKillstreak(2) updates that same entity to 2.
    /// </summary>
    public void ReplaceKillstreak(int newValue) {
        var entity = killstreakEntity;
        if (entity == null) {
            entity = SetKillstreak(newValue);
        } else {
            entity.ReplaceKillstreak(newValue);
        }
    }

    public void RemoveKillstreak() {
        // Throws if no killstreak entity exists, since killstreakEntity is then null.
        killstreakEntity.Destroy();
    }

    public GameEntity sessionEntity { get { return GetGroup(GameMatcher.Session).GetSingleEntity(); } }

    /// <summary>
    /// Session is a flag. Setting it true creates its own entity, and false destroys it, with no
    /// change when the value already matches.
    /// </summary>
    public bool isSession {
        get { return sessionEntity != null; }
        set {
            var entity = sessionEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isSession = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// The start countdown is stored as a float on a single entity.
    /// </summary>
    public GameEntity timeToStartGameEntity { get { return GetGroup(GameMatcher.TimeToStartGame).GetSingleEntity(); } }
    public TimeToStartGameComponent timeToStartGame { get { return timeToStartGameEntity.timeToStartGame; } }
    public bool hasTimeToStartGame { get { return timeToStartGameEntity != null; } }

    public GameEntity SetTimeToStartGame(float newValue) {
        if (hasTimeToStartGame) {
            throw new Entitas.EntitasException("Could not set TimeToStartGame!\n" + this + " already has an entity with TimeToStartGameComponent!",
                "You should check if the context already has a timeToStartGameEntity before setting it or use context.ReplaceTimeToStartGame().");
        }
        var entity = CreateEntity();
        entity.AddTimeToStartGame(newValue);
        return entity;
    }

    /// <summary>
    /// Creates the countdown entity on the first call and then updates its value on each later
    /// call.
    /// </summary>
    public void ReplaceTimeToStartGame(float newValue) {
        var entity = timeToStartGameEntity;
        if (entity == null) {
            entity = SetTimeToStartGame(newValue);
        } else {
            entity.ReplaceTimeToStartGame(newValue);
        }
    }

    public void RemoveTimeToStartGame() {
        timeToStartGameEntity.Destroy();
    }

    /// <summary>
    /// Holds a speech string for the tutorial announcer. tutorialAnnouncer throws when no entity
    /// carries it.
    /// </summary>
    public GameEntity tutorialAnnouncerEntity { get { return GetGroup(GameMatcher.TutorialAnnouncer).GetSingleEntity(); } }
    public TutorialAnnouncerComponent tutorialAnnouncer { get { return tutorialAnnouncerEntity.tutorialAnnouncer; } }
    public bool hasTutorialAnnouncer { get { return tutorialAnnouncerEntity != null; } }

    public GameEntity SetTutorialAnnouncer(string newSpeech) {
        if (hasTutorialAnnouncer) {
            throw new Entitas.EntitasException("Could not set TutorialAnnouncer!\n" + this + " already has an entity with TutorialAnnouncerComponent!",
                "You should check if the context already has a tutorialAnnouncerEntity before setting it or use context.ReplaceTutorialAnnouncer().");
        }
        var entity = CreateEntity();
        entity.AddTutorialAnnouncer(newSpeech);
        return entity;
    }

    /// <summary>
    /// Swaps the speech on the existing entity or creates the entity if it is missing.
    /// </summary>
    public void ReplaceTutorialAnnouncer(string newSpeech) {
        var entity = tutorialAnnouncerEntity;
        if (entity == null) {
            entity = SetTutorialAnnouncer(newSpeech);
        } else {
            entity.ReplaceTutorialAnnouncer(newSpeech);
        }
    }

    public void RemoveTutorialAnnouncer() {
        tutorialAnnouncerEntity.Destroy();
    }

    /// <summary>
    /// The current tutorial step, a TutorialStepType, lives on one entity. Reading tutorial without
    /// checking hasTutorial throws when it is absent.
    /// </summary>
    public GameEntity tutorialEntity { get { return GetGroup(GameMatcher.Tutorial).GetSingleEntity(); } }
    public TutorialComponent tutorial { get { return tutorialEntity.tutorial; } }
    public bool hasTutorial { get { return tutorialEntity != null; } }

    public GameEntity SetTutorial(TutorialStepType newType) {
        if (hasTutorial) {
            throw new Entitas.EntitasException("Could not set Tutorial!\n" + this + " already has an entity with TutorialComponent!",
                "You should check if the context already has a tutorialEntity before setting it or use context.ReplaceTutorial().");
        }
        var entity = CreateEntity();
        entity.AddTutorial(newType);
        return entity;
    }

    /// <summary>
    /// Advancing the step through Replace keeps one tutorial entity. A second SetTutorial would
    /// throw instead.
    /// </summary>
    public void ReplaceTutorial(TutorialStepType newType) {
        var entity = tutorialEntity;
        if (entity == null) {
            entity = SetTutorial(newType);
        } else {
            entity.ReplaceTutorial(newType);
        }
    }

    public void RemoveTutorial() {
        // Destroys the entity holding the tutorial step and throws when there is none.
        tutorialEntity.Destroy();
    }
}
