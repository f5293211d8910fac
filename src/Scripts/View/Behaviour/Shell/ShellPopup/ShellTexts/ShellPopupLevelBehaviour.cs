/*
 * Binds the inherited level display to the popup's shell, subscribes to its level changes and adds
 * a next-level label.
 */
using Entitas;
using TMPro;
using UnityEngine;

public class ShellPopupLevelBehaviour : ShellLevelBehaviour, IEventListener, IShellLevelListener
{
    [SerializeField]
    private TextMeshProUGUI nextLevel;

    private UiEntity uiEntity;

    public override void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity) entity;
        shellEntity = uiEntity.shellHandler.handler;

        shellEntity.AddShellLevelListener(this);

        OnLevel(shellEntity, shellEntity.level.value);
    }

    public override void OnLevel(ShellEntity entity, int value)
    {
        base.OnLevel(entity, value);

        // The next-level label is one above the current level, so level 4 shows "lvl 5".
        nextLevel.text = $"lvl {value + 1}";
    }
}
