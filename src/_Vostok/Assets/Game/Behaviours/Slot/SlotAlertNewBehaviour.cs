/*
 * Toggles a "new" alert on a slot from the slot's new flag, setting it once from the current flag
 * when the listeners are added. When the flag is removed, it also clears IsNew on the Shell held
 * by the slot, if there is one.
 */
using System.Diagnostics.CodeAnalysis;
using Entitas;
using UnityEngine;

[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
public class SlotAlertNewBehaviour : MonoBehaviour, IEventListener, ISlotNewListener, ISlotNewRemovedListener
{
    
#pragma warning disable 649
    [SerializeField] private GameObject newAlert;
#pragma warning restore 649

    private SlotEntity slotEntity;

    public void CreateListeners(IEntity entity)
    {
        slotEntity = (SlotEntity)entity;
        slotEntity.AddSlotNewListener(this);
        slotEntity.AddSlotNewRemovedListener(this);
        
        if (slotEntity.isNew)
        {
            OnNew(slotEntity);
        }
        else
        {
            OnNewRemoved(slotEntity);
        }
    }

    public void DestroyListeners()
    {
    }
    
    public void OnNew(SlotEntity entity)
    {
        newAlert.SetActive(true);
    }

    public void OnNewRemoved(SlotEntity entity)
    {
        newAlert.SetActive(false);
        
        // An empty slot has a null slot value and nothing to clear.
        if (entity.slot.slot != null)
        {
            entity.slot.slot.shell.IsNew = false;
        }
    }
}
