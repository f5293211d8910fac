/*
 * Moves the shell view tied to this popup's UI entity under root and owns that shell. A dedicated
 * listener entity hears every shell's UI handler change and keeps only shells that have a view and
 * whose handler is this popup. DestroyListeners marks the last such shell destroyed.
 */
using Entitas;
using UnityEngine;

public class ShellDustPopupLayoutBehaviour : MonoBehaviour, IEventListener,
                                             IShellAnyUiHandlerListener
{
    [SerializeField]
    private Transform root;

    private UiEntity uiEntity;

    private ShellEntity shellListener;
    private ShellEntity shell;

    public void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity) entity;

        shellListener = Contexts.sharedInstance.shell.CreateEntity();
        shellListener.AddShellAnyUiHandlerListener(this);
    }

    public void DestroyListeners()
    {
        shellListener.Destroy();

        if (shell != null)
        {
            shell.isDestroyed = true;
        }
    }

    public void OnAnyUiHandler(ShellEntity entity, UiEntity handler)
    {
        if (!entity.hasView || !uiEntity.Equals(handler))
        {
            return;
        }

        shell = entity;

        entity.view.value.SetParent(root, false);
    }
}
