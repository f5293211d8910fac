/*
 * Header label for the ability card shop. It shows a countdown while the shop entity has a
 * remaining time and shows resultText once that time component is removed.
 */
using System;
using Entitas;
using TMPro;
using UnityEngine;

public class ShopAbilityCardsHeaderBehaviour : MonoBehaviour, IEventListener, IShopTimeRemainingListener, IShopTimeRemainingRemovedListener
{
    private const string TIME_FORMAT = "{0:D2}h {1:D2}m {2:D2}s";

    [SerializeField] private TextMeshProUGUI label;

    [SerializeField] private string timerText;
    [SerializeField] private string resultText;

    private ShopEntity shopEntity;

    public void CreateListeners(IEntity entity)
    {
        shopEntity = (ShopEntity)entity;
        shopEntity.AddShopTimeRemainingListener(this);
        shopEntity.AddShopTimeRemainingRemovedListener(this);
    }

    public void DestroyListeners()
    {
        shopEntity.RemoveShopTimeRemainingListener(this);
        shopEntity.RemoveShopTimeRemainingRemovedListener(this);
    }

    public void OnTimeRemaining(ShopEntity entity, float value)
    {
        var span = TimeSpan.FromSeconds(value);
        // Hours come from TotalHours, so spans longer than a day do not wrap. For example, 90061
        // seconds reads 25h 01m 01s, since D2 pads to two digits.
        label.text = string.Format("新奖励将出现的时间: " + TIME_FORMAT + "", (int) span.TotalHours, span.Minutes, span.Seconds);
    }

    public void OnTimeRemainingRemoved(ShopEntity entity)
    {
        label.text = resultText;
    }
}
