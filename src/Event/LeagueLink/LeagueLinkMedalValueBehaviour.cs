/*
 * Keeps a text label showing the league value of a medal's border handler entity. CreateListeners
 * subscribes to that handler's value changes and to its destruction. DestroyListeners undoes both
 * and clears the reference, and it also runs when the handler entity is destroyed.
 */
using Entitas;
using TMPro;
using UnityEngine;

public class LeagueLinkMedalValueBehaviour : MonoBehaviour, IEventListener, ILeagueValueListener
{
    [SerializeField] private TextMeshProUGUI value;

    /// <summary>
    /// Handler entity taken from the leagueBorderMedal component; null means no subscription is
    /// active.
    /// </summary>
    private LeagueEntity borderHandler;

    public void CreateListeners(IEntity entity)
    {
        borderHandler = ((LeagueEntity) entity).leagueBorderMedal.handler;
        borderHandler.AddLeagueValueListener(this);
        borderHandler.OnDestroyEntity += LeagueEntity_OnDestroyEntity;
    }

    public void DestroyListeners()
    {
        // The null check turns a second call into a no-op, for example after the destroy event has
        // already cleaned up.
        if (borderHandler != null)
        {
            // The listener component may already be gone, so removal is tried only while it
            // exists.
            if (borderHandler.hasLeagueValueListener)
            {
                borderHandler.RemoveLeagueValueListener(this);
            }

            borderHandler.OnDestroyEntity -= LeagueEntity_OnDestroyEntity;
            borderHandler = null;
        }
    }

    public void OnLeagueValue(LeagueEntity entity, int actual, int range)
    {
        // Only actual is displayed; range is ignored.
        value.text = actual.ToString();
    }

    private void LeagueEntity_OnDestroyEntity(IEntity entity)
    {
        DestroyListeners();
    }
}
