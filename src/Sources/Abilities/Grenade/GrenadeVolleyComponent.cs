/*
 * Number of grenades still left to fire in a volley.
 */
using Entitas;

[Ability]
public sealed class GrenadeVolleyComponent : IComponent
{
    public int grenadesRemaining;
}
