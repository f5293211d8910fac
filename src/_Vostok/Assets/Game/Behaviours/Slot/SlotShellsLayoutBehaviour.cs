/*
 * Moves the view of every shell entity that has both a view and a slot handler under root whenever
 * that entity's Shell component changes.
 */
using Entitas;
using UnityEngine;

public class SlotShellsLayoutBehaviour : MonoBehaviour, IEventListener, IAnyShellListener
{
    
#pragma warning disable 649
    [SerializeField] private Transform root;
#pragma warning restore 649

    private UiEntity screenEntity;
    private ShellEntity shellListener;

    public void CreateListeners(IEntity entity)
    {
        screenEntity = (UiEntity)entity;
        // A new shell entity exists only to hold the any-shell listener, and DestroyListeners
        // destroys it.
        shellListener = Contexts.sharedInstance.shell.CreateEntity();
        shellListener.AddAnyShellListener(this);
    }

    public void DestroyListeners()
    {
        shellListener.Destroy();
    }

    public void OnAnyShell(ShellEntity entity, Shell value)
    {
        if (!entity.hasView) return;
        if (!entity.hasSlotHandler) return;

        entity.view.value.SetParent(root, false);
    }
}
