/*
 * Drives a slider from the league value events of the bound league entity.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public class LeagueLinkValueBehaviour : MonoBehaviour, IEventListener, ILeagueValueListener
{
    [SerializeField] private Slider leagueSlider;

    private LeagueEntity leagueEntity;

    public void CreateListeners(IEntity entity)
    {
        leagueEntity = (LeagueEntity) entity;
        leagueEntity.AddLeagueValueListener(this);
    }

    public void DestroyListeners()
    {
        leagueEntity.RemoveLeagueValueListener(this);
    }

    public void OnLeagueValue(LeagueEntity entity, int actual, int range)
    {
        // The slider spans the range. Its value is range minus how far actual is above the current
        // rank; for example, range 100, actual 500 and rank 450 give 50. Unity's Slider clamps
        // results that fall outside its min and max.
        leagueSlider.maxValue = range;
        leagueSlider.value = range - (actual - Contexts.sharedInstance.meta.rankEntity.integer.value);
    }
}
