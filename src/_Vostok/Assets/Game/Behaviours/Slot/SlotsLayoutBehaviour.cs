/*
 * Attaches a slot's view under root whenever any slot's Slot component changes. The events come
 * through a listener-only slot entity that is created in CreateListeners and destroyed in
 * DestroyListeners.
 */
using Entitas;
using UnityEngine;

public class SlotsLayoutBehaviour : MonoBehaviour, IEventListener, IAnySlotListener
{
    
#pragma warning disable 649
    [SerializeField] private Transform root;
#pragma warning restore 649

    private UiEntity screenEntity;
    private SlotEntity slotListener;

    public void CreateListeners(IEntity entity)
    {
        screenEntity = (UiEntity)entity;
        slotListener = Contexts.sharedInstance.slot.CreateEntity();
        slotListener.AddAnySlotListener(this);
    }

    public void DestroyListeners()
    {
        slotListener.Destroy();
    }

    public void OnAnySlot(SlotEntity entity, int index, SlotType type, Slot slot)
    {
        // A slot without a view is skipped until a later change finds one.
        if (!entity.hasView) return;

        entity.view.value.SetParent(root, false);
    }
}
