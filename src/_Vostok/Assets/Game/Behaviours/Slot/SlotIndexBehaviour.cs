/*
 * Writes a slot's position into every label in indexes whenever the bound slot entity's slot
 * component changes.
 */
using System.Diagnostics.CodeAnalysis;
using Entitas;
using TMPro;
using UnityEngine;

[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
public class SlotIndexBehaviour : MonoBehaviour, IEventListener, IAnySlotListener
{

#pragma warning disable 649
    [SerializeField] private TextMeshProUGUI[] indexes;
#pragma warning restore 649

    private SlotEntity slotEntity;

    public void CreateListeners(IEntity entity)
    {
        slotEntity = (SlotEntity) entity;
        slotEntity.AddAnySlotListener(this);
    }

    public void DestroyListeners()
    {
    }

    public void OnAnySlot(SlotEntity entity, int index, SlotType type, Slot slot)
    {
        if (!slotEntity.Equals(entity)) return;

        foreach (TextMeshProUGUI textMeshPro in indexes)
        {
            // Indexes are zero-based but are shown starting from one, so index 0 reads "1".
            textMeshPro.text = (index + 1).ToString();
        }
    }
}
