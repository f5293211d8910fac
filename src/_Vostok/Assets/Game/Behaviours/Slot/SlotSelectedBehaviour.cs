/*
 * Swaps a slot's icon between its selected and unselected sprites, both taken from the slot data
 * for the slot's type. CreateListeners starts it on the unselected sprite. DestroyListeners
 * removes the listeners and also flags the slot entity destroyed.
 */
using System.Diagnostics.CodeAnalysis;
using Entitas;
using UnityEngine;
using UnityEngine.UI;

[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
public class SlotSelectedBehaviour : MonoBehaviour, IEventListener, ISlotAnySelectedListener, ISlotAnySelectedRemovedListener
{
    
#pragma warning disable 649
    [SerializeField] private Image icon;
#pragma warning restore 649

    private SlotEntity slotEntity;

    public void CreateListeners(IEntity entity)
    {
        slotEntity = (SlotEntity)entity;
        slotEntity.AddSlotAnySelectedListener(this);
        slotEntity.AddSlotAnySelectedRemovedListener(this);
        OnAnySelectedRemoved(slotEntity);
    }

    public void DestroyListeners()
    {
        slotEntity.RemoveSlotAnySelectedListener(this);
        slotEntity.RemoveSlotAnySelectedRemovedListener(this);
        slotEntity.isDestroyed = true;
    }

    public void OnAnySelected(SlotEntity slot)
    {
        // These listeners hear selection changes for every slot, and only this slot's events get
        // past this check.
        if (!slot.Equals(slotEntity)) return;
        
        icon.sprite = Data.Slots.GetSlotData(slot.slot.type).selectedSprite;
    }

    public void OnAnySelectedRemoved(SlotEntity slot)
    {
        if (!slot.Equals(slotEntity)) return;
        
        icon.sprite = Data.Slots.GetSlotData(slot.slot.type).selectedRemovedSprite;
    }
}
