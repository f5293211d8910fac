/*
 * Fills two labels with a card feature's value at the card's current level and at the next level.
 * Both labels are refreshed whenever the handling card's level changes, and each value is
 * formatted with the unit from the feature data.
 */
using Entitas;
using Sirenix.OdinInspector;
using System.Text;
using TMPro;
using UnityEngine;

public class CardFeatureValuesBehaviour : SerializedMonoBehaviour, IEventListener, ICardLevelListener
{
    [SerializeField]
    private TextMeshProUGUI current;

    [SerializeField]
    private TextMeshProUGUI next;

    CardEntity featureEntity;
    CardEntity cardEntity;

    public void CreateListeners(IEntity entity)
    {
        featureEntity = (CardEntity)entity;
        cardEntity = featureEntity.cardFeature.handler;
        cardEntity.AddCardLevelListener(this);
        // Fills the labels at once for the current level.
        OnLevel(cardEntity, cardEntity.level.value);
    }

    public void DestroyListeners()
    {
        cardEntity.RemoveCardLevelListener(this, true);
    }

    public void OnLevel(CardEntity entity, int level)
    {
        var info = featureEntity.cardFeature.info;

        var featureData = Data.Cards.GetCardFeatureData(info.type);
        var currentValue = info.values[level - 1];

        // The next value's index is the level itself, clamped to the last index. With three
        // values, level 2 reads index 2 and level 3 also reads index 2, so both labels match at
        // the top level.
        var nextLevel = Mathf.Clamp(level, 0, info.values.Count - 1);
        var nextValue = info.values[nextLevel];

        UpdateValue(currentValue, current, featureData.unit);
        UpdateValue(nextValue, next, featureData.unit);
    }

    void UpdateValue(CardFeatureValue value, TextMeshProUGUI label, string unit)
    {
        var text = new StringBuilder();
        // The quantity prefix appears only when it is positive. Quantity 3 with value 5 gives "3 x
        // 5" and then the unit, while quantity 0 gives "5" and the unit.
        if (value.quantity > 0)
        {
            text.AppendFormat("{0} x ", value.quantity);
        }
        text.AppendFormat("{0} {1}", value.value, unit);
        label.text = text.ToString();
    }
}
