/*
 * Moves shell views under root when a shell changes, is emptied or becomes new. The events arrive
 * through a listener-only shell entity, which lets this behaviour hear them from every shell.
 * Destroying that entity ends the subscription. Views are attached with worldPositionStays false,
 * so they take root's local layout.
 */
using Entitas;
using UnityEngine;

public class ScrollShellsLayoutBehaviour : MonoBehaviour, IEventListener, IAnyShellListener, IAnyEmptyShellsListener,
    IAnyNewShellListener
{
    
#pragma warning disable 649
    [SerializeField] private Transform root;
#pragma warning restore 649

    private UiEntity screenEntity;
    private ShellEntity shellListener;

    public void CreateListeners(IEntity entity)
    {
        screenEntity = (UiEntity)entity;
        shellListener = Contexts.sharedInstance.shell.CreateEntity();
        shellListener.AddAnyShellListener(this);
        shellListener.AddAnyEmptyShellsListener(this);
        shellListener.AddAnyNewShellListener(this);
    }

    public void DestroyListeners()
    {
        shellListener.Destroy();
    }

    public void OnAnyShell(ShellEntity entity, Shell value)
    {
        // Only shells that carry a scroll index are moved on a shell change.
        if (!entity.hasScrollIndex) return;

        SetParent(entity);
    }

    public void OnAnyEmptyShells(ShellEntity entity)
    {
        SetParent(entity);
    }

    public void OnAnyNewShell(ShellEntity entity)
    {
        SetParent(entity);
    }

    private void SetParent(ShellEntity entity)
    {
        if (!entity.hasView) return;

        entity.view.value.SetParent(root, false);
    }
}
