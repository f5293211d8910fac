/*
 * Carries a car's type, level and class type together as one component on a game entity.
 */
using Entitas;

[Game]
public sealed class CarAnalyticsComponent : IComponent
{
    public CarType name;
    public int level;
    public CarClassType classType;
}
