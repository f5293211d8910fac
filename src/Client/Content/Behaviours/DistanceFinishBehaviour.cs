/*
 * Drives the race distance bar for the player's car. Before a finish flag exists, the bar is the
 * car's x position over the location's calculated race distance, clamped to 0..1. When the flag
 * appears, OnAnyFinishFlag snapshots the bar value and the car's x position; from then on Update
 * blends from that snapshot toward 1 as the car nears the flag. The indicator is hidden in Pursuit
 * mode. Awake builds the player group, which both the flag listener and Update read.
 */
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

public class DistanceFinishBehaviour : MonoBehaviour, IEventListener,
    IAnyFinishFlagListener
{
    [SerializeField]
    [Required]
    private Transform distanceIndicatorRoot;
    [SerializeField]
    [Required]
    private Slider distanceBar;

    
    private LocationEntity finishFlagListener;

    private LocationContext locationContext;
    private CarContext carContext;

    /// <summary>
    /// Bar value and car x captured when the finish flag appeared; together they form the start
    /// point of the final stretch.
    /// </summary>
    private float sessionTimeDistancePercent;
    private float sessionTimeDistanceCarPos;
    private bool isShowDistanceIndicator;

    private IGroup<CarEntity> playerWithPositionGroup;
    

    public void CreateListeners(IEntity entity)
    {
        finishFlagListener = Contexts.sharedInstance.location.CreateEntity();
        finishFlagListener.AddAnyFinishFlagListener(this);
    }

    public void DestroyListeners()
    {
        finishFlagListener.Destroy();
    }
    
    
    
    public void OnAnyFinishFlag(LocationEntity entity)
    {
        var playerCar = playerWithPositionGroup.GetSingleEntity();
        // Without a player car no snapshot is taken, and earlier snapshot values stay in place.
        if (!(playerCar is null))
        {
            sessionTimeDistancePercent = distanceBar.value;
            sessionTimeDistanceCarPos = playerCar.position.value.x;
        }
    }
    
    
    
    private void Awake()
    {
        locationContext = Contexts.sharedInstance.location;
        carContext = Contexts.sharedInstance.car;
        
        // Player cars that have a position and are not destroyed; GetSingleEntity expects at most
        // one match.
        playerWithPositionGroup = carContext.GetGroup(CarMatcher
            .AllOf(CarMatcher.Player, CarMatcher.Position)
            .NoneOf(CarMatcher.Destroyed));
    }

    private void OnEnable()
    {
        isShowDistanceIndicator = true;
        var activeGameMode = Contexts.sharedInstance.game.activeGameMode.value;
        
        // Only Pursuit hides the indicator; every other mode shows it.
        switch (activeGameMode)
        {
            case GameMode.Pursuit:
                isShowDistanceIndicator = false;
                break;
        }
        distanceIndicatorRoot.gameObject.SetActive(isShowDistanceIndicator);
    }

    private void Update()
    {
        // Nothing is updated without a player car, or while the indicator is hidden.
        if (playerWithPositionGroup.count == 0 || !isShowDistanceIndicator) return;
        
        float currentDistancePercent;
        var playerCar = playerWithPositionGroup.GetSingleEntity();

        // is finish flag
        if (this.locationContext.isFinishFlag)
        {
            var currentDistanceCar = GetPercent(sessionTimeDistanceCarPos, this.locationContext.finishFlagEntity.position.value.x, playerCar.position.value.x);
            // E.g. snapshot 0.6 at x 400, flag at x 500, car at x 450: GetPercent gives 0.5 and
            // the bar shows 0.8. Lerp clamps its factor, so the bar stays between the snapshot and
            // 1.
            currentDistancePercent = Mathf.Lerp(sessionTimeDistancePercent, 1f, currentDistanceCar);
        }
        else
        {
            // E.g. x 250 over a race distance of 1000 gives 0.25; positions past the end clamp to
            // 1.
            currentDistancePercent = Mathf.Clamp01(playerCar.position.value.x / this.locationContext.locationEntity.calculatedDistanceRace.value);
        }

        distanceBar.value = currentDistancePercent;
    }

    private float GetPercent(float min, float max, float currentValue)
    {
        // Linear position of currentValue between min and max, unclamped: 0 at min, 1 at max, and
        // outside that range beyond them.
        return (currentValue - min) / (max - min);
    }
}
