/*
 * Maps each new game state to a screen type and keeps one screen entity of that type in the UI
 * context. An existing screen of the same type is kept. A screen of a different type is marked
 * destroyed, and a new screen is created with its asset and the UI root as parent. Hangar screens
 * also block touch for a short delay and are pooled.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateScreenSystem : ReactiveSystem<GameEntity> {
    private readonly UiContext uiContext;
    private readonly GameContext gameContext;

    public CreateScreenSystem(Contexts contexts, Services services) : base(contexts.game) {
        uiContext = contexts.ui;
        gameContext = contexts.game;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        // Fires when GameState is added or replaced; Filter drops entities that lost the component
        // before execution.
        return context.CreateCollector(GameMatcher.GameState);
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasGameState;
    }

    protected override void Execute(List<GameEntity> entities) {
        // Only the first collected entity is read. States without a case, and Result under an
        // unlisted mode, leave the current screen as it is.
        switch (entities[0].gameState.state) {
            case GameState.HangarMain:
            case GameState.HangarCards:
            case GameState.HangarCars:
                TryCreateScreen(ScreenType.Hangar);
                break;
            case GameState.Game:
            case GameState.Start:
                TryCreateScreen(ScreenType.Game);
                break;
            case GameState.Result:
                // Result picks its screen from the active game mode; for example, Boss gives
                // BossResult.
                switch (gameContext.activeGameMode.value) {
                    case GameMode.Default:
                        TryCreateScreen(ScreenType.Result);
                        break;
                    case GameMode.Pursuit:
                        TryCreateScreen(ScreenType.Pursuit);
                        break;
                    case GameMode.Boss:
                        TryCreateScreen(ScreenType.BossResult);
                        break;
                }
                break;
            case GameState.Reward:
                TryCreateScreen(ScreenType.Reward);
                break;
            case GameState.League:
                TryCreateScreen(ScreenType.League);
                break;
            case GameState.Shop:
                TryCreateScreen(ScreenType.Shop);
                break;
            case GameState.Collection:
                TryCreateScreen(ScreenType.Collection);
                break;
        }
    }

    private void TryCreateScreen(ScreenType screenType) {
        // Returning early on the same type lets consecutive states share one screen; for example,
        // HangarMain followed by HangarCards keeps the existing hangar screen.
        if (uiContext.screenEntity != null) {
            if (uiContext.screen.type == screenType) {
                return;
            }
            uiContext.screenEntity.isDestroyed = true;
        }

        CreateScreenWithType(screenType);
    }

    private void CreateScreenWithType(ScreenType type) {
        AssetPaths assets = Data.Assets;

        UiEntity screen = uiContext.CreateEntity();
        screen.AddScreen(type);
        screen.AddAsset(assets.screens[type].screen);
        screen.AddParent(GameController.Instance.UiRoot, false);

        if (type == ScreenType.Hangar) {
            // Touch is blocked when the screen is created. The scheduler unblocks it 0.1 seconds
            // later by destroying the block entity.
            uiContext.isBlockUserTouch = true;

            Scheduler.Instance.CallMethodWithDelay(GameController.Instance, () => {
                uiContext.blockUserTouchEntity.isDestroyed = true;
            }, 0.1f);
        }

        if (type == ScreenType.Hangar) {
            screen.isPoolView = true;
        }
    }
}
