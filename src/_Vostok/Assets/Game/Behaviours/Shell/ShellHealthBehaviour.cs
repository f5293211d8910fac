/*
 * Shows a shell's health, computed from the car's health info for the shell's rarity and level. It
 * refreshes on each Shell change of the entity bound in CreateListeners.
 */
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ShellHealthBehaviour : MonoBehaviour, IEventListener, IAnyShellListener
{
    
#pragma warning disable 649
    [SerializeField] private TextMeshProUGUI health;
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

    public virtual void OnAnyShell(ShellEntity entity, Shell value)
    {
        if (!shellEntity.Equals(entity)) return;

        CarHealthInfo healthInfo = Data.Cars.GetCarData(value.carType).Health;
        // Both rarity and level come from the new Shell value, so replacing the Shell after an
        // upgrade updates the number.
        health.text = healthInfo.GetHealth(value.rarityType, value.level).ToString();
    }
}
