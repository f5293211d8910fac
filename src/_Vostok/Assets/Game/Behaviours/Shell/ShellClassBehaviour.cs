/*
 * Shows the class icon of the car a shell represents, refreshing it whenever this entity's Shell
 * component changes after CreateListeners has registered the listener.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public class ShellClassBehaviour : MonoBehaviour, IEventListener, IAnyShellListener
{
    
#pragma warning disable 649
    [SerializeField] private Image icon;
#pragma warning restore 649

    protected ShellEntity shellEntity;

    public virtual void CreateListeners(IEntity entity)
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
        if (!shellEntity.Equals(entity)) return;

        // This takes two lookups: the car type gives a class type, and the class type gives the
        // class data that holds the sprite.
        CarClassType carClassType = Data.Cars.GetCarData(value.carType).classType;
        CarClassData data = Data.Cars.GetCarClassData(carClassType);

        icon.sprite = data.icon;
    }
}
