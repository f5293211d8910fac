/*
 * Shows or hides objects that signal whether a card feature's value changes at the card's next
 * level. The behaviour is bound to a feature entity and listens for quantity changes on the card
 * that handles it. On each change it picks the object list for the Regular or Upgrade state. An
 * object is shown only when its flag is set and the next-level value differs from the current one.
 */
using Entitas;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

public class CardFeatureNextValueBehaviour : SerializedMonoBehaviour, IEventListener, ICardQuantityListener
{
    [Required]
    [SerializeField]
    Dictionary<CardQuantityState, List<StateDependentObject>> stateDependentObjectsDictionary;

    CardEntity featureEntity;
    CardEntity cardEntity;

    private enum CardQuantityState
    {
        Regular,
        Upgrade
    };

    private struct StateDependentObject
    {
        public GameObject gameObject;
        public bool isActive;
    }

    public void CreateListeners(IEntity entity)
    {
        featureEntity = (CardEntity)entity;
        cardEntity = featureEntity.cardFeature.handler;
        cardEntity.AddCardQuantityListener(this);
        // Applies the current quantity at once, so the objects are right before the first event
        // arrives.
        OnQuantity(cardEntity, cardEntity.quantity.value, cardEntity.quantity.maxValue);
    }

    public void DestroyListeners()
    {
        cardEntity.RemoveCardQuantityListener(this, true);
    }

    public void OnQuantity(CardEntity entity, int value, int maxValue)
    {
        var info = featureEntity.cardFeature.info;

        // Values are indexed by level minus one, so the level must be at least 1.
        var currentValue = info.values[entity.level.value - 1];

        var isEqual = true;
        var nextLevelIndex = entity.level.value;
        // At the last level there is no next value. isEqual then stays true, so every listed
        // object is hidden.
        if (nextLevelIndex < info.values.Count)
        {
            var nextValue = info.values[nextLevelIndex];
            isEqual = currentValue.quantity.Equals(nextValue.quantity) && currentValue.value.Equals(nextValue.value);
        }

        // A full quantity, such as 10 of 10, selects Upgrade; 9 of 10 selects Regular.
        CardQuantityState state = (value >= maxValue) ? CardQuantityState.Upgrade : CardQuantityState.Regular;
        List<StateDependentObject> stateDependentObjects;
        if (stateDependentObjectsDictionary.TryGetValue(state, out stateDependentObjects))
        {
            foreach (var item in stateDependentObjects)
            {
                item.gameObject.SetActive(!isEqual && item.isActive);
            }
        }
    }
}
