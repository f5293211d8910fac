/*
 * Shows a missions badge: the active object with a count when mission notifications are pending,
 * and the inactive object otherwise. The count is read from the game service at creation and then
 * updated from any-game-notification events in the game context.
 */
using Entitas;
using UnityEngine;
using TMPro;

public class GameMissionNotificationBehaviour : MonoBehaviour, IEventListener, IAnyGameNotificationListener
{
    [SerializeField]
    private GameObject activeMission;

    [SerializeField]
    private GameObject inactiveMission;

    [SerializeField]
    private TextMeshProUGUI missionQuantityText;

    GameEntity gameNotificationListener;

    public void CreateListeners(IEntity entity)
    {
        gameNotificationListener = Contexts.sharedInstance.game.CreateEntity();
        gameNotificationListener.AddAnyGameNotificationListener(this);
        // Reads the count at once, so the badge is right before any event arrives.
        int count = Services.sharedInstance.GameService.GetGameNotificationQuantity(GameNotificationType.Missions);
        SetNotificationQuantity(GameNotificationType.Missions, count);
    }

    public void DestroyListeners()
    {
        gameNotificationListener.Destroy();
    }

    public void OnAnyGameNotification(GameEntity entity, GameNotificationType value)
    {
        // An event with no quantity component carries no count and is skipped.
        if (!entity.hasGameNotificationQuantity)
        {
            return;
        }

        SetNotificationQuantity(value, entity.gameNotificationQuantity.value);
    }

    private void SetNotificationQuantity(GameNotificationType notificationType, int quantity)
    {
        // Events of every notification type reach this method, but only missions change this
        // badge.
        if (notificationType != GameNotificationType.Missions)
        {
            return;
        }

        // The two objects are always set opposite each other: a quantity of 3 shows the active
        // one, and 0 shows the inactive one.
        bool isMission = quantity > 0;
        activeMission.SetActive(isMission);
        inactiveMission.SetActive(!isMission);

        // At zero the count text keeps its last value.
        if (isMission)
        {
            missionQuantityText.text = quantity.ToString();
        }
    }
}
