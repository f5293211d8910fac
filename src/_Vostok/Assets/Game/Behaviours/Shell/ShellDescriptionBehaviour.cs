/*
 * Puts the description text of the shell's car into a label, updated on each Shell change of the
 * entity bound in CreateListeners; changes on other shell entities are ignored.
 */
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ShellDescriptionBehaviour : MonoBehaviour, IEventListener, IAnyShellListener
{
    
#pragma warning disable 649
    [SerializeField] private TextMeshProUGUI label;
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

        // The description comes from the car data for the shell's car type, not from the Shell
        // value itself.
        CarData carData = Data.Cars.GetCarData(value.carType);

        label.text = carData.description;
    }
}
