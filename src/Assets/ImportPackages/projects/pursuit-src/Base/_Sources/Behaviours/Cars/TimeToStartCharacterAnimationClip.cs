/*
 * Sets a car character's Spine animation around game start. While a pre-start countdown exists or
 * cars are still loading, it plays a looping smile; whenever a session event fires, it plays the
 * plain looping idle. The countdown listener is added only when neither start condition holds at
 * creation, and it removes itself after its first event.
 */
using Entitas;
using Spine.Unity;

public class TimeToStartCharacterAnimationClip : BaseCharacterAnimationClip, IAnyTimeToStartGameListener, IAnySessionListener
{
    #region Private fields
    private GameEntity _gameContextListener;
    private readonly IGroup<CarEntity> _loadingCars;
    #endregion
    #region Constructor
    public TimeToStartCharacterAnimationClip(SkeletonAnimation animation, Contexts contexts, CarEntity characterCar)
        : base(animation, contexts, characterCar)
    {
        // Cars that have a Name component but no Car component yet; a non-empty group counts as
        // cars still loading.
        _loadingCars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Name).NoneOf(CarMatcher.Car));
    }
    #endregion

    #region Public methods
    public override void CreateListeners()
    {
        _gameContextListener = contexts.game.CreateEntity();
        _gameContextListener.AddAnySessionListener(this);
        if (contexts.game.hasTimeToStartGame || _loadingCars.count > 0)
        {
            RunBeforeStartAnimation();
        }
        else
        {
            _gameContextListener.AddAnyTimeToStartGameListener(this);
        }
    }

    public override void DestroyListeners()
    {
        _gameContextListener.Destroy();
    }

    public void OnAnyTimeToStartGame(GameEntity entity, float value)
    {
        RunBeforeStartAnimation();
        // Removed right after the first countdown event, so later countdown updates don't restart
        // the smile animation from its beginning.
        _gameContextListener.RemoveAnyTimeToStartGameListener(this, true);
    }
    public void OnAnySession(GameEntity entity)
    {
        animation.State.SetAnimation(0, "car_idle", true);
    }
    #endregion

    #region Private methods
    private void RunBeforeStartAnimation()
    {
        animation.State.SetAnimation(0, "car_idle_smile", true);
    }
    #endregion
}
