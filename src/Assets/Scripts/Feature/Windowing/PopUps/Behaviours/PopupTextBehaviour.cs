/*
 * Subscribes to the entity's Text changes in CreateListeners and shows each value in the label.
 * DestroyListeners unsubscribes and must come after CreateListeners.
 */
using TMPro;
using UnityEngine;

public sealed class PopupTextBehaviour : MonoBehaviour, IEventListener, ITextListener
{
    [SerializeField]
    private TextMeshProUGUI textLabel;

    private UiEntity uiEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity) entity;
        uiEntity.AddTextListener(this);
    }

    public void DestroyListeners()
    {
        uiEntity.RemoveTextListener(this);
    }

    public void OnText(UiEntity entity, string value)
    {
        textLabel.text = value;
    }
}
