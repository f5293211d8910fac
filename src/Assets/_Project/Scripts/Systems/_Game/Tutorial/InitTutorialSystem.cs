/*
 * At startup creates the tutorial entity with the current step and its info when the game state
 * equals the tutorial's state and none exists; gameState must already be set.
 */
using Entitas;

public sealed class InitTutorialSystem : IInitializeSystem {

    private readonly GameContext gameContext;

    public InitTutorialSystem(Contexts contexts, Services services) {
        gameContext = contexts.game;
    }

    public void Initialize() {
        if(gameContext.gameState.state == Data.Tutorial.State && !gameContext.hasTutorial) {
            GameEntity tutorialEntity = gameContext.CreateEntity();
            tutorialEntity.AddTutorial(Data.Tutorial.CurrentTutorial);
            tutorialEntity.AddTutorialInfo(Data.Tutorial.CurrentTutorialInfo);
        }
    }
}
