/*
 * Binds the inherited rarity display to the popup's shell, subscribing through that shell entity
 * and rendering its current shell once.
 */
using Entitas;

public class ShellPopupRarityBehaviour : ShellRarityBehaviour, IEventListener, IAnyShellListener
{
    private UiEntity uiEntity;

    public override void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity) entity;
        shellEntity = uiEntity.shellHandler.handler;

        shellEntity.AddAnyShellListener(this);

        OnAnyShell(shellEntity, shellEntity.shell.value);
    }
}
