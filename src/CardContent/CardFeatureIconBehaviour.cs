/*
 * Shows the icon of the feature given to one card, looked up in card data by the feature type each
 * time a card feature event arrives.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CardFeatureIconBehaviour : MonoBehaviour, IEventListener, IAnyCardFeatureListener
{
    [SerializeField]
    private Image icon;

    private CardEntity cardEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        cardEntity = (CardEntity)entity;
        cardEntity.AddAnyCardFeatureListener(this);
    }

    public void DestroyListeners()
    {
        if (cardEntity != null)
        {
            cardEntity.RemoveAnyCardFeatureListener(this);
        }
    }

    public void OnAnyCardFeature(CardEntity entity, CardFeatureInfo info, CardEntity handler)
    {
        // The Any listener hears feature events for every card, so events for other cards are
        // dropped.
        if (!cardEntity.Equals(entity))
        {
            return;
        }

        CardFeatureData cardFeatureData = Data.Cards.GetCardFeatureData(info.type);
        icon.sprite = cardFeatureData.icon;
    }
}
