/*
 * Drives the dusting view of a shell card. The gear indicators are visible only while the game is
 * in the HangarCarsDusting state, and a price label shows the gears gained for the shell's level
 * and rarity. Game-state events come through a separate game entity that exists only to hold that
 * listener; DestroyListeners unregisters it and marks it destroyed.
 */
using Entitas;
using DG.Tweening;
using TMPro;
using UnityEngine;

public class ShellDustingBehaviour : MonoBehaviour, IEventListener, IAnyGameStateListener, IShellLevelListener
{

    [SerializeField] private CanvasGroup[] gearsCanvasGroups;
    [SerializeField] private TextMeshProUGUI priceLabel;

    private ShellEntity shellEntity;
    private GameEntity gameListener;

    public void CreateListeners(IEntity entity)
    {
        shellEntity = (ShellEntity)entity;
        shellEntity.AddShellLevelListener(this);
        
        gameListener = Contexts.sharedInstance.game.CreateEntity();
        gameListener.AddAnyGameStateListener(this);
        // Applies the current state at once, because the listener reacts only to later changes.
        OnAnyGameState(Contexts.sharedInstance.game.gameStateEntity, Contexts.sharedInstance.game.gameState.state);
    }
    
    public void DestroyListeners()
    {
        if (shellEntity.hasShellLevelListener)
        {
            shellEntity.RemoveShellLevelListener(this);
        }
        if (gameListener.hasAnyGameStateListener)
        {
            gameListener.RemoveAnyGameStateListener(this);
        }
        gameListener.isDestroyed = true;
    }
    
    public void OnAnyGameState(GameEntity entity, GameState state)
    {
        foreach (CanvasGroup canvasGroup in gearsCanvasGroups)
        {  
            // Each group fades to 1 in HangarCarsDusting and to 0 in any other state, over 0.25
            // seconds.
            canvasGroup.DOFade(state == GameState.HangarCarsDusting ? 1f : 0f, 0.25f);
        }
    }
    
    #region Callbacks

    public void OnLevel(ShellEntity entity, int value)
    {
        var data = Data.Shells.Upgrade;
        RarityType rarityType = shellEntity.shell.value.rarityType;
        // Rarity is read from the bound entity's Shell, and the level comes from the event, so the
        // label reads "+N".
        priceLabel.text = $"+{data.GetDustingGears(value, rarityType)}";
    }

    #endregion
}
