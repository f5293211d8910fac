/*
 * Shows a shell card's selection overlay while the slot the shell sits in is selected. It listens
 * on the slot entity referenced by the shell's slotHandler rather than on the shell, and applies
 * that slot's current selection once at bind time. Selection shows the canvas group, lets it take
 * input and, if a StateDependentTweenBehaviour is on the same object, replays its tweens.
 */
using System.Diagnostics.CodeAnalysis;
using Entitas;
using UnityEngine;

[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
public class SlotShellSelectedBehaviour : MonoBehaviour, IEventListener, ISlotAnySelectedListener, ISlotAnySelectedRemovedListener
{

    [SerializeField] private CanvasGroup canvasGroup = null;

    private ShellEntity shellEntity;

    public void CreateListeners(IEntity entity)
    {
        shellEntity = (ShellEntity) entity;
        shellEntity.slotHandler.handler.AddSlotAnySelectedListener(this);
        shellEntity.slotHandler.handler.AddSlotAnySelectedRemovedListener(this);
        if (shellEntity.slotHandler.handler.isSelected)
        {
            OnAnySelected(shellEntity.slotHandler.handler);
        }
        else
        {
            OnAnySelectedRemoved(shellEntity.slotHandler.handler);
        }
    }

    public void DestroyListeners()
    {
        shellEntity.slotHandler.handler.RemoveSlotAnySelectedListener(this);
        shellEntity.slotHandler.handler.RemoveSlotAnySelectedRemovedListener(this);
    }

    public void OnAnySelected(SlotEntity entity)
    {
        // Selection events come from every slot, and only the shell's own slot is acted on.
        if (!entity.Equals(shellEntity.slotHandler.handler)) return;

        SelectSlotShell(true);
    }

    public void OnAnySelectedRemoved(SlotEntity entity)
    {
        if (!entity.Equals(shellEntity.slotHandler.handler)) return;

        SelectSlotShell(false);
    }

    private void SelectSlotShell(bool isSelected)
    {
        canvasGroup.alpha = isSelected ? 1f : 0f;
        // Hidden overlays stop blocking raycasts, so they do not take clicks meant for whatever is
        // beneath them.
        canvasGroup.blocksRaycasts = isSelected;
        
        var stateDependentTweenBehaviour = GetComponent<StateDependentTweenBehaviour>();
        if (stateDependentTweenBehaviour != null)
        {
            if (isSelected)
            {
                // The tween goes to HangarMain first and then to the current game state;
                // deselection plays no tween.
                stateDependentTweenBehaviour.TweenByState(GameState.HangarMain, true);
                stateDependentTweenBehaviour.TweenByState(Contexts.sharedInstance.game.gameState.state);
            }
        }
    }
}
