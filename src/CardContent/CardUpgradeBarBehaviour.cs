/*
 * Animates a card's quantity bars toward new totals and switches objects for the regular,
 * ready-to-upgrade and max-level states. OnQuantity sets each bar's maximum and tweens
 * currentValue toward the new value. Every tween step calls SetValue, which rewrites the bars, the
 * counter text and the visible objects. On disable, currentValue is set straight to the final
 * quantity and the tween is stopped, so a hidden card keeps the settled value.
 */
using Sirenix.OdinInspector;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CardUpgradeBarBehaviour : SerializedMonoBehaviour, IEventListener, ICardQuantityListener
{
    private enum CardQuantityState
    {
        Regular,
        Upgrade,
        MaxLevel
    }

    /// <summary>
    /// One entry shows or hides one object when its state is entered.
    /// </summary>
    private struct StateDependentObject
    {
        public GameObject gameObject;
        public bool isActive;
    }

    private struct UpgradeBar
    {
        public Slider bar;
        public TextMeshProUGUI count;
    }

    [SerializeField]
    [Range(0, 5f)]
    private float duration = .25f;

    /// <summary>
    /// For each state, the objects to switch and whether each is shown; a state missing from the
    /// dictionary changes nothing.
    /// </summary>
    [SerializeField]
    private Dictionary<CardQuantityState, List<StateDependentObject>> stateDependentObjectsDictionary;
    [SerializeField]
    private List<UpgradeBar> upgradeBars;

    protected CardEntity cardEntity;
    protected float currentValue;
    protected Tweener valueTween;

    private void OnDisable()
    {
        if (cardEntity != null && cardEntity.hasQuantity)
        {
            // The value jumps to the final quantity before the tween is killed, because killing it
            // leaves currentValue wherever the animation had reached.
            currentValue = cardEntity.quantity.value;
            SetValue(cardEntity.quantity.maxValue);
        }

        if (valueTween != null)
        {
            valueTween.Kill();
        }
    }

    private void SetValue(int maxValue)
    {
        CardData cardData = Data.Cards.GetCardData(cardEntity.card.type);
        // Max level comes from card data, not from the quantity, so it overrides the other states.
        // Example: 7 of 10 is Regular and shows "7/10", 10 of 10 is Upgrade, and at max level the
        // counter reads MAX.
        bool isMaxLevel = cardData.Level >= cardData.MaxLevel;

        CardQuantityState state;
        if (isMaxLevel)
        {
            state = CardQuantityState.MaxLevel;
        }
        else if (currentValue < maxValue)
        {
            state = CardQuantityState.Regular;
        }
        else
        {
            state = CardQuantityState.Upgrade;
        }

        foreach (UpgradeBar upgradeBar in upgradeBars)
        {
            upgradeBar.bar.value = currentValue;
            upgradeBar.count.text = isMaxLevel ? "MAX" : $"{(int)currentValue}/{maxValue}";
        }        

        if (stateDependentObjectsDictionary.TryGetValue(state, out List<StateDependentObject> state_objects))
        {
            foreach (StateDependentObject stateObject in state_objects)
            {
                stateObject.gameObject.SetActive(stateObject.isActive);
            }
        }
    }

    public virtual void CreateListeners(Entitas.IEntity entity)
    {
        cardEntity = (CardEntity)entity;
        cardEntity.AddCardQuantityListener(this);

        if (cardEntity.hasQuantity)
        {
            // currentValue starts at the target, so the first tween has no distance to cover and
            // only draws the bars.
            currentValue = cardEntity.quantity.value;
            OnQuantity(cardEntity, (int)currentValue, cardEntity.quantity.maxValue);
        }
    }

    public void DestroyListeners()
    {
        if (cardEntity.hasCardQuantityListener)
        {
            cardEntity.RemoveCardQuantityListener(this);
        }
    }

    public void OnQuantity(CardEntity entity, int value, int maxValue)
    {
        foreach (UpgradeBar upgradeBar in upgradeBars)
        {
            upgradeBar.bar.maxValue = maxValue;
        }

        // A running tween is stopped so the new one starts from wherever currentValue has reached.
        if (valueTween != null)
        {
            valueTween.Kill();
        }

        valueTween = DOTween.To(() => currentValue, x => { currentValue = x; }, value, duration)
            .OnUpdate(() =>
            {
                SetValue(maxValue);
            })
            .OnComplete(() =>
            {
                valueTween = null;
            });
    }
}
