/*
 * Writes the shell's level into a text label, driven by the level listener added in
 * CreateListeners.
 */
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ShellLevelBehaviour : MonoBehaviour, IEventListener, IShellLevelListener
{
    
#pragma warning disable 649
    [SerializeField] private TextMeshProUGUI shellLevel;
#pragma warning restore 649

    protected ShellEntity shellEntity;

    public virtual void CreateListeners(IEntity entity)
    {
        shellEntity = (ShellEntity)entity;
        shellEntity.AddShellLevelListener(this);
    }

    public void DestroyListeners()
    {
        if (shellEntity.hasShellLevelListener) shellEntity.RemoveShellLevelListener(this);
    }

    public virtual void OnLevel(ShellEntity entity, int value)
    {
        // A level of 3 shows "lvl 3". The label is written only when a level event arrives.
        shellLevel.text = $"lvl {value}";
    }
}
