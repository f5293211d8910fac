/// <summary>
/// Adds a sparkles effect when the harpoon hook enters Overtake, which is the state it takes on
/// catching a car. The effect is a new ability entity parented under sparklesRoot, and it destroys
/// itself after 1 s through the time-remaining flag. Other state changes are ignored.
/// </summary>
public sealed class HarpoonHookSparklesBehaviour : UnityEngine.MonoBehaviour, IEventListener,
        IHarpoonHookStateListener
{
    [UnityEngine.SerializeField]
    private UnityEngine.Transform sparklesRoot = null;

    private AbilityEntity harpoonHook;

    public void CreateListeners(Entitas.IEntity entity)
    {
        this.harpoonHook = (AbilityEntity)entity;
        this.harpoonHook.AddHarpoonHookStateListener(this);
    }

    public void DestroyListeners()
    {
        this.harpoonHook.RemoveHarpoonHookStateListener(this, true);
    }

    public void OnHarpoonHookState(AbilityEntity entity, HarpoonHookState value)
    {
        if (value == HarpoonHookState.Overtake)
        {
            AbilityEntity vfx = Contexts.sharedInstance.ability.CreateEntity();
            vfx.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.HarpoonSparkles]);
            vfx.AddParent(this.sparklesRoot, false);
            vfx.AddTimeRemaining(1F);
            vfx.isDestroyOnTimeRemainingRemove = true;
        }
    }
}
