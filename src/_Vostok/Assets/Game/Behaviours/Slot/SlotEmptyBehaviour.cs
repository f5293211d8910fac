/*
 * Switches a slot view between its filled content and an empty placeholder whenever the slot
 * component of the bound entity changes.
 */
using System.Diagnostics.CodeAnalysis;
using Entitas;
using UnityEngine;

[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
public class SlotEmptyBehaviour : MonoBehaviour, IEventListener, IAnySlotListener
{
    
#pragma warning disable 649
    [SerializeField] private GameObject root;
    [SerializeField] private GameObject emptyRoot;
#pragma warning restore 649

    private SlotEntity slotEntity;

    public void CreateListeners(IEntity entity)
    {
        slotEntity = (SlotEntity)entity;
        slotEntity.AddAnySlotListener(this);
    }

    public void DestroyListeners()
    {
        slotEntity.RemoveAnySlotListener(this);
    }

    public void OnAnySlot(SlotEntity entity, int index, SlotType type, Slot slot)
    {
        if (!slotEntity.Equals(entity)) return;

        // A null Slot means the slot holds nothing, so emptyRoot is shown and root is hidden;
        // otherwise it is the reverse.
        bool isEmpty = slot == null;

        root.SetActive(!isEmpty);
        emptyRoot.SetActive(isEmpty);
    }
}
