/*
 * Value key for an ability cast made of an entity, card type and cast type. Two keys are equal
 * only when they hold the same entity instance and the same card type and cast type.
 */
using Entitas;

public struct AbilityCastDef
{
    public enum Type
    {
        Independent = 0,
        OnCar = 1,
        Preparation = 2
    }

    public IEntity entity;
    public CardType cardType;
    public Type type;

    public override bool Equals(object obj)
    {
        if (obj == null || !(obj is AbilityCastDef))
        {
            return false;
        }
        AbilityCastDef other = (AbilityCastDef)obj;
        return ReferenceEquals(entity, other.entity) && cardType == other.cardType && type == other.type;
    }

    public override int GetHashCode()
    {
        return (int)cardType + (int)type + entity.GetHashCode();
    }
}
