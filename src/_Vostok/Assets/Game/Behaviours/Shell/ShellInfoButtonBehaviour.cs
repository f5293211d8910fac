/*
 * Keeps its shell entity, and ShowShellInfo opens a blurred, pooled popup for that shell: the dust
 * popup in the HangarCarsDusting state, and the shell popup otherwise.
 */
using Entitas;
using UnityEngine;

public class ShellInfoButtonBehaviour : MonoBehaviour, IEventListener
{
    private ShellEntity shellEntity;

    // Event
    public void ShowShellInfo()
    {
        PopupType popupType = Contexts.sharedInstance.game.gameState.state == GameState.HangarCarsDusting
            ? PopupType.ShellDust
            : PopupType.Shell;

        UiEntity popUiEntity = Contexts.sharedInstance.ui.CreateEntity();
        popUiEntity.AddPopup(popupType);
        popUiEntity.AddShellHandler(shellEntity);
        popUiEntity.AddAsset(Data.Assets.popups[popupType].popup);
        popUiEntity.AddParent(GameController.Instance.UiRoot, false);
        popUiEntity.isBlur = true;
        popUiEntity.isPoolView = true;
    }

    public void CreateListeners(IEntity entity)
    {
        shellEntity = (ShellEntity) entity;
    }

    /// <summary>
    /// Nothing to unsubscribe, since only a reference is kept.
    /// </summary>
    public void DestroyListeners()
    {
    }
}
