/*
 * Remembers the popup's UI entity in CreateListeners; ClosePopup flags it destroyed and must run
 * after CreateListeners.
 */
using UnityEngine;

public sealed class PopupCloseButtonBehaviour : MonoBehaviour, IEventListener
{
    private UiEntity uiEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity) entity;
    }

    public void DestroyListeners()
    {
    }

    public void ClosePopup()
    {
        uiEntity.isDestroyed = true;
    }
}
