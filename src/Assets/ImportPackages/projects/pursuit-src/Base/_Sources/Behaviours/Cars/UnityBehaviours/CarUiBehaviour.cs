/*
 * Drives a car's overhead UI: the health bar, name and level, their player or enemy colors, and a
 * state tween that runs for enemy cars once the game is under way. The UI entity passed to
 * CreateListeners carries a handler pointing at the car. Listeners for player, health, name and
 * level changes are added on that car, and a new game-context entity listens for removal of the
 * pre-start countdown. After subscribing, current values are applied once through the same Action
 * methods the listeners use, so the UI matches whether data arrives before or after creation.
 * Awake must run before CreateListeners because it caches the contexts and group used there.
 */
using Entitas;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CarUiBehaviour : SerializedMonoBehaviour, IEventListener, ICarPlayerListener,
    ICarHealthListener, ICarNameListener, IAnyTimeToStartGameRemovedListener, ICarLevelListener
{
    #region Private fields

    [SerializeField, Required]
    private Image healthBar;

    [SerializeField, Required]
    private GameObject healthBarRoot;

    [Space, SerializeField, Required]
    private TextMeshProUGUI nameLabel;

    [Space, SerializeField, Required]
    private Image levelBack;

    [SerializeField, Required]
    private TextMeshProUGUI levelLabel;

    [SerializeField]
    private StateDependentTweenBehaviour tweenBehaviour;

    [SerializeField]
    private Canvas canvas;
    
    private GameContext gameContext;
    private PursuitContext pursuitContext;
    /// <summary>
    /// Cars that have a Name but no Car component yet; a non-empty group counts as cars still
    /// loading.
    /// </summary>
    private IGroup<CarEntity> loadingCars;

    #endregion

    #region Private variables
    private UiEntity uiEntity;
    private CarEntity carHandler;
    private GameEntity gameListener;

    private readonly Color nameColorPlayer = new Color(0.6117647f, 0.9882354f, 0.09019608f);
    private readonly Color nameColorEnemy = new Color(0.94f, 0.64f, 0.8f);
    
    private readonly Color levelColorPlayer = new Color(0.3f, 0.85f, 0.2f);
    private readonly Color levelColorEnemy = new Color(0.58f, 0.35f, 0.79f);

    #endregion

    #region IEventListener implementation
    public void CreateListeners(IEntity entity)
    {
        uiEntity = (UiEntity)entity;
        carHandler = uiEntity.handler.value;
        carHandler.AddCarPlayerListener(this);
        carHandler.AddCarHealthListener(this);
        carHandler.AddCarNameListener(this);
        carHandler.AddCarLevelListener(this);
        
        gameListener = Contexts.sharedInstance.game.CreateEntity();
        gameListener.AddAnyTimeToStartGameRemovedListener(this);

        healthBar.sprite = carHandler.car.data.Health.defaultBar;
        // Enemy styling is the default; OnPlayerAction overwrites the sprite and colors when the
        // car is the player.
        nameLabel.color = nameColorEnemy;
        levelBack.color = levelColorEnemy;

        if (carHandler.isPlayer)
            OnPlayerAction(carHandler);

        if (carHandler.hasCarHealth)
            OnCarHealthAction(carHandler, carHandler.carHealth.amount, carHandler.carHealth.max);

        if (carHandler.hasName)
            OnNameAction(carHandler, carHandler.name.value);

        if (carHandler.hasLevel)
            OnLevelAction(carHandler, carHandler.level.value);

        if (!carHandler.isPlayer)
        {
            // For enemy cars the tween runs right away if a wave is active, or if no countdown
            // remains and no car is loading. Otherwise it waits for the countdown-removed event.
            if (pursuitContext.isWave || (!gameContext.hasTimeToStartGame && loadingCars.count == 0))
            {
                OnAnyTimeToStartGameRemovedAction();
            }
        }

        if (carHandler.hasCarSortingOrder)
            canvas.sortingOrder = carHandler.carSortingOrder.value;
    }

    public void DestroyListeners()
    {
        gameListener.Destroy();
    }
    #endregion
    
    #region ICarPlayerListener implementation
    public void OnPlayer(CarEntity car)
    {
        OnPlayerAction(car);
    }
    #endregion
    
    #region ICarHealthListener implementation
	
    public void OnCarHealth(CarEntity car, float amount, float max)
    {
        OnCarHealthAction(car, amount, max);
    }
    #endregion
    
    #region ICarNameListener implementation
    public void OnName(CarEntity entity, string value)
    {
        OnNameAction(entity, value);
    }
    #endregion
	
    #region ICarLevelListener implementation

    public void OnLevel(CarEntity entity, int value)
    {
        OnLevelAction(entity, value);
    }
    #endregion
	
    #region IAnyTimeToStartGameRemovedListener implementation

    public void OnAnyTimeToStartGameRemoved(GameEntity entity)
    {
        OnAnyTimeToStartGameRemovedAction();
    }
    #endregion
    
    #region Private methods
    private void Awake()
    {
        gameContext = Contexts.sharedInstance.game;
        pursuitContext = Contexts.sharedInstance.pursuit;
        loadingCars = Contexts.sharedInstance.car.GetGroup(CarMatcher.AllOf(CarMatcher.Name).NoneOf(CarMatcher.Car));
    }
    
    public void OnPlayerAction(CarEntity car)
    {
        healthBar.sprite = car.car.data.Health.playerBar;
        nameLabel.color = nameColorPlayer;
        levelBack.color = levelColorPlayer;
    }
    
    public void OnCarHealthAction(CarEntity car, float amount, float max)
    {
        // The bar root is activated only here, on the first health value. For example, 45 of 60
        // fills the bar to 0.75.
        healthBarRoot.SetActive(true);
        
        healthBar.fillAmount = amount / max;
    }

    public void OnNameAction(CarEntity entity, string value)
    {
        nameLabel.text = value;
    }

    public void OnLevelAction(CarEntity entity, int value)
    {
        // The D format prints the integer in plain decimal, so 7 shows as "7".
        levelLabel.text = string.Format("{0:D}", value);
    }
    
    private void OnAnyTimeToStartGameRemovedAction()
    {
        // The event fires for any countdown removal, so the player check and the wave or loading
        // checks are repeated before tweening.
        if (!carHandler.isPlayer)
        {
            if (pursuitContext.isWave || (!gameContext.hasTimeToStartGame && loadingCars.count == 0))
            {
                // Runs the tween configured for GameState.None.
                tweenBehaviour.TweenByState(GameState.None);
            }
        }
    }
    #endregion
}
