/*
 * Drives alert badges for several notification types. Each configured type has an alert object and
 * a count label, set from the game service at creation and from any-game-notification events
 * afterwards. Types marked to bounce stay in a rotation list while their count is positive. After
 * each secondsToBounce interval, Update bounces the alert at the head of the list and moves that
 * type to the tail. CreateListeners must run before Update, because it creates the rotation list.
 */
using Entitas;
using System.Collections.Generic;
using DG.Tweening;
using Sirenix.OdinInspector;
using UnityEngine;
using TMPro;

public class GameNotificationBehaviour : SerializedMonoBehaviour, IEventListener, IAnyGameNotificationListener
{ 
    [SerializeField]
    private Dictionary<GameNotificationType, GameNotification> gameNotifications;

    private List<GameNotificationType> gameNotificationScales;
    private ITimeService timeService;

    GameEntity gameNotificationListener;
    private float secondsToBounce;

    #region MonoBehaviour

    private void Awake()
    {
        timeService = Services.sharedInstance.TimeService;
    }

    private void Update()
    {
        // With no alert to bounce the timer is not advanced, so it keeps its remaining time.
        if (gameNotificationScales.Count == 0)
        {
            return;
        }

        secondsToBounce -= timeService.DeltaTime();

        if (secondsToBounce <= 0)
        {
            ScaleData scaleUpData = Data.GameNotificationsData.scaleUpNotification;
            ScaleData scaleDownData = Data.GameNotificationsData.scaleDownNotification;

            GameNotificationType notificationType = gameNotificationScales[0];
            // Moving the head to the tail bounces the alerts in turn. With A, B and C in the list,
            // A bounces, then B, then C, one interval apart.
            gameNotificationScales.RemoveAt(0);

            var alert = gameNotifications[notificationType].alert.transform;
            alert.DOScale(scaleUpData.scale, scaleUpData.duration)
                 .SetEase(scaleUpData.ease)
                 .OnComplete(() =>
                 {
                     // The scale-down starts only when the scale-up completes, so the two tweens
                     // form one bounce.
                     alert.DOScale(scaleDownData.scale, scaleDownData.duration).SetEase(scaleDownData.ease);
                 });

            gameNotificationScales.Add(notificationType);
            // The timer is reset rather than carried over, so any time past zero is dropped.
            secondsToBounce = Data.GameNotificationsData.secondsToBounce;
        }

    }

    #endregion

    #region Private Methods
    private void CheckGameNotificationsToScale(GameNotificationType value, bool isHasAlert)
    {
        // The list holds each type at most once. A type with an alert is added only if it is
        // absent, and a type without one is removed only if it is present.
        int cardIndex = gameNotificationScales.FindIndex(x => x == value);

        if (isHasAlert && cardIndex == -1)
        {
            gameNotificationScales.Add(value);
            return;
        }
        if (!isHasAlert && cardIndex != -1)
        {
            gameNotificationScales.RemoveAt(cardIndex);
        }
    }

    private void SetNotificationQuantity(GameNotificationType value, int quantity)
    {
        // Types not configured on this behaviour are ignored.
        if (!gameNotifications.ContainsKey(value))
        {
            return;
        }

        GameNotification gameNotification = gameNotifications[value];

        // The alert is hidden at zero, but the label is still set to "0".
        gameNotification.alert.SetActive(quantity > 0);
        gameNotification.countNotifications.text = quantity.ToString();

        if (gameNotification.isBounce)
        {
            CheckGameNotificationsToScale(value, quantity > 0);
        }
    }

    #endregion

    #region IListener

    public void CreateListeners(IEntity entity)
    {
        gameNotificationListener = Contexts.sharedInstance.game.CreateEntity();
        gameNotificationListener.AddAnyGameNotificationListener(this);
        gameNotificationScales = new List<GameNotificationType>();
        // The first bounce comes one full interval after creation.
        secondsToBounce = Data.GameNotificationsData.secondsToBounce;

        // Fills every configured type from the service, which also seeds the rotation list.
        foreach (var gameNotification in gameNotifications)
        {
            int count = Services.sharedInstance.GameService.GetGameNotificationQuantity(gameNotification.Key);
            SetNotificationQuantity(gameNotification.Key, count);
        }
    }

    public void DestroyListeners()
    {
        foreach (var gameNotification in gameNotifications)
        {
            // Stops the bounce tweens on every alert before the listener entity is destroyed.
            gameNotification.Value.alert.transform.DOKill();
        }
        gameNotificationListener.Destroy();
    }

    #endregion

    #region IAnyGameNotificationListener

    public void OnAnyGameNotification(GameEntity entity, GameNotificationType value)
    {
        // An event with no quantity component carries no count and is skipped.
        if (!entity.hasGameNotificationQuantity)
        {
            return;
        }

        SetNotificationQuantity(value, entity.gameNotificationQuantity.value);
    }

    #endregion
}
