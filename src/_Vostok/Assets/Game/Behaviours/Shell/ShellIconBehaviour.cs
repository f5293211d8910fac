/*
 * Sets a shell card's icon to the car's visual icon whenever the bound shell entity's Shell
 * component changes.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public class ShellIconBehaviour : MonoBehaviour, IEventListener, IAnyShellListener
{
    
#pragma warning disable 649
    [SerializeField] private Image icon;
#pragma warning restore 649

    private ShellEntity shellEntity;

    public void CreateListeners(IEntity entity)
    {
        shellEntity = (ShellEntity)entity;
        shellEntity.AddAnyShellListener(this);
    }

    public void DestroyListeners()
    {
        if (shellEntity.hasAnyShellListener) shellEntity.RemoveAnyShellListener(this);
    }

    public void OnAnyShell(ShellEntity entity, Shell value)
    {
        // The any-shell event is raised for every shell entity, and only this card's entity gets
        // past this check.
        if (!shellEntity.Equals(entity)) return;

        CarVisualInfo visualInfo = Data.Cars.GetCarData(value.carType).Visual;
        icon.sprite = visualInfo.icon;
    }
}
