/*
 * Ability-context component that stores an ICarSelector instance on an ability entity.
 */
using Entitas;

[Ability]
public sealed class TargetSelectorComponent : IComponent { public ICarSelector value; }
