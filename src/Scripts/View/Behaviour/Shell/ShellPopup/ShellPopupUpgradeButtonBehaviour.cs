/*
 * Binds the inherited upgrade button to the popup's shell. It listens for the shell's level
 * changes and, through a dedicated meta entity, for any meta integer change, then renders once.
 */
using Entitas;

public sealed class ShellPopupUpgradeButtonBehaviour : ShellUpgradeButtonBehaviour, IEventListener,
                                                       IShellLevelListener
{
    private UiEntity uiEntity;

    public override void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity) entity;
        shellEntity = uiEntity.shellHandler.handler;

        shellEntity.AddShellLevelListener(this);

        metaListener = Contexts.sharedInstance.meta.CreateEntity();
        metaListener.AddMetaAnyActualIntegerListener(this);

        OnLevel(shellEntity, shellEntity.level.value);
    }
}
