/*
 * Moves the main camera according to the game state. Hangar screens place it 68 units back and the
 * race start 45 units back, both with a zero relative offset. After any state change, the raw
 * position is synced to the position and the view service applies it, so other states simply
 * reapply the current position.
 */
using Entitas;
using UnityEngine;

public class MainCameraStateBehaviour : MonoBehaviour, IEventListener, IAnyGameStateListener
{
    private CameraEntity cameraEntity;
    private GameEntity gameListener;
    private IViewService viewService;

    public void CreateListeners(IEntity entity)
    {
        cameraEntity = (CameraEntity)entity;
        // The offset is cleared once at setup, before any state event arrives.
        cameraEntity.ReplaceRelativePosition(Vector3.zero);

        // A game entity holds the any-state listener and is destroyed on teardown.
        gameListener = Contexts.sharedInstance.game.CreateEntity();
        gameListener.AddAnyGameStateListener(this);
        viewService = Services.sharedInstance.ViewService; 
        return;
    }

    public void DestroyListeners()
    {
        gameListener.Destroy();
        gameListener = null;

        return;
    }

    public void OnAnyGameState(GameEntity entity, GameState state)
    {
        switch (state)
        {
            case GameState.HangarMain:
            case GameState.HangarCards:
            case GameState.HangarCars:
                cameraEntity.ReplaceRelativePosition(Vector3.zero);
                cameraEntity.ReplacePosition(Vector3.back * 68f);
                break;
            case GameState.Start:
                cameraEntity.ReplaceRelativePosition(Vector3.zero);
                cameraEntity.ReplacePosition(Vector3.back * 45f);
                break;
        }
        cameraEntity.ReplaceRawPosition(cameraEntity.position.value);
        viewService.SetPosition(cameraEntity);
    }
}
