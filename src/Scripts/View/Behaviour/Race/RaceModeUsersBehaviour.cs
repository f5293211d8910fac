/*
 * Shows the count of players from the stats context's users value and hides both the label and the
 * image when the count is zero or below.
 */
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public sealed class RaceModeUsersBehaviour : SerializedMonoBehaviour, IEventListener, IAnyUsersListener
{
    [SerializeField]
    private TextMeshProUGUI usersLabel;
    [SerializeField]
    private Image usersImage;

    private StatsContext statsContext;
    private StatsEntity statsEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        statsContext = Contexts.sharedInstance.stats;
        // A dedicated stats entity carries the any-users listener, and destroying it in
        // DestroyListeners ends the subscription.
        statsEntity = statsContext.CreateEntity();
        
        statsEntity.AddAnyUsersListener(this);

        // The current value is applied at once, so the label is correct before any change arrives.
        if (statsContext.hasUsers)
        {
            OnAnyUsers(statsContext.usersEntity, statsContext.users.value);
        }
    }

    public void DestroyListeners()
    {
        statsEntity.Destroy();
    }

    public void OnAnyUsers(StatsEntity entity, int value)
    {
        var activeChange = value > 0;
        
        usersImage.gameObject.SetActive(activeChange);
        usersLabel.gameObject.SetActive(activeChange);
        
        usersLabel.text = $"在玩: {value}";
    }
}
