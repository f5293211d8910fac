/*
 * On teardown removes the unique active mode, which must be set at that point.
 */
using Entitas;

public sealed class TearDownActiveGameModeSystem : ITearDownSystem {

    private readonly GameContext gameContext;

    public TearDownActiveGameModeSystem(Contexts contexts, Services services) {
        gameContext = contexts.game;
    }

    public void TearDown() {
        gameContext.RemoveActiveGameMode();
    }
}
