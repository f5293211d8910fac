/*
 * Moves each shop button view whose UI handler is this screen entity under root; buttons for other
 * screens are ignored.
 */
using Entitas;
using UnityEngine;

public sealed class ShopScreenFillButtonsBehaviour : MonoBehaviour, IEventListener, IAnyShopButtonListener
{
    [SerializeField]
    private RectTransform root;
    private UiEntity screenEntity;

    public void CreateListeners(IEntity entity)
    {
        screenEntity = (UiEntity) entity;
        screenEntity.AddAnyShopButtonListener(this);
    }

    public void DestroyListeners()
    {
        screenEntity.RemoveAnyShopButtonListener(this);
    }

    public void OnAnyShopButton(UiEntity entity, ShopButtonData value)
    {
        if (entity.uiHandler.handler != screenEntity)
        {
            return;
        }
        // False keeps local values, so the button takes its place under root.
        entity.view.value.SetParent(root, false);
    }
}
