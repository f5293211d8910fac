/*
 * Shows the name of a card's feature. It listens for card-feature events on the bound card entity
 * and writes the name found in the feature data for that type into the label.
 */
using Entitas;
using TMPro;
using UnityEngine;

public class CardFeatureNameBehaviour : MonoBehaviour, IEventListener, IAnyCardFeatureListener

{
    [SerializeField]
    private TextMeshProUGUI cardFeatureName;

    CardEntity cardEntity;

    public void CreateListeners(IEntity entity)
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
        // The any-card-feature listener gets events for every card, so events about any other
        // entity are ignored.
        if (!cardEntity.Equals(entity))
        {
            return;
        }

        var featureData = Data.Cards.GetCardFeatureData(info.type);
        cardFeatureName.text = featureData.name;
    }
}
