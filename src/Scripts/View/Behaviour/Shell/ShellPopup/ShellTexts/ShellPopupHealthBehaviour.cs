/*
 * Binds the inherited health display to the popup's shell and adds a label with the health the
 * shell would have one level higher.
 */
using Entitas;
using TMPro;
using UnityEngine;

public class ShellPopupHealthBehaviour : ShellHealthBehaviour, IEventListener, IAnyShellListener
{
    [SerializeField]
    private TextMeshProUGUI nextHealth;

    private UiEntity uiEntity;

    public override void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity) entity;
        shellEntity = uiEntity.shellHandler.handler;

        shellEntity.AddAnyShellListener(this);

        OnAnyShell(shellEntity, shellEntity.shell.value);
    }

    public override void OnAnyShell(ShellEntity entity, Shell value)
    {
        base.OnAnyShell(entity, value);

        var carHealthInfo = Data.Cars.GetCarData(value.carType).Health;

        // Previews the next level: a level 3 shell shows the health its car data gives for the
        // same rarity at level 4.
        nextHealth.text = carHealthInfo.GetHealth(value.rarityType, value.level + 1).ToString();
    }
}
