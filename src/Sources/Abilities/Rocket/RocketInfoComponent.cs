using Entitas;

/// <summary>
/// RocketDamageSystem only handles hits on entities carrying this info.
/// </summary>
[Ability]
public sealed class RocketInfoComponent : IComponent
{
    public BaseRocketAbilityInfo value;
}
