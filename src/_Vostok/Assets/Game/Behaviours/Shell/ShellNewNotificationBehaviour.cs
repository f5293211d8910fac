/*
 * Shows or hides a "new" alert on a shell card and lets the player clear it. CreateListeners
 * registers for the flag being set and removed, then calls the matching handler once so the alert
 * matches the flag at bind time. RemoveNewNotification clears the flag and asks for the Cars and
 * CardsAndCars notifications to be updated.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public class ShellNewNotificationBehaviour : MonoBehaviour, IEventListener, IShellNewListener, IShellNewRemovedListener
{
    
#pragma warning disable 649
    [SerializeField] private GameObject newAlert;
#pragma warning restore 649

    protected ShellEntity shellEntity;

    public void CreateListeners(IEntity entity)
    {
        shellEntity = (ShellEntity)entity;
        shellEntity.AddShellNewListener(this);
        shellEntity.AddShellNewRemovedListener(this);

        if (shellEntity.isNew)
        {
            OnNew(shellEntity);
        }
        else
        {
            OnNewRemoved(shellEntity);
        }
    }

    public void DestroyListeners()
    {
        if (shellEntity.hasShellNewListener) shellEntity.RemoveShellNewListener(this);
        if (shellEntity.hasShellNewRemovedListener) shellEntity.RemoveShellNewRemovedListener(this);
    }

    public void OnNew(ShellEntity entity)
    {
        newAlert.SetActive(true);
    }

    public void OnNewRemoved(ShellEntity entity)
    {
        newAlert.SetActive(false);
    }

    public void RemoveNewNotification()
    {
        if (shellEntity.isNew)
        {
            // Both the entity flag and the IsNew field on the Shell data are cleared so they stay
            // in agreement. Nothing happens if the shell was not new.
            shellEntity.isNew = false;
            shellEntity.shell.value.IsNew = false;
            Services.sharedInstance.GameService.CreateGameNotificationUpdate(GameNotificationType.Cars);
            Services.sharedInstance.GameService.CreateGameNotificationUpdate(GameNotificationType.CardsAndCars);
        }
    }
}
