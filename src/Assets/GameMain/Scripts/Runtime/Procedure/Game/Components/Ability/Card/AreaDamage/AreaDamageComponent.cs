/*
 * Tag for area damage entities, such as the one atomic rockets spawn.
 */
using Entitas;

[Ability]
public sealed class AreaDamageComponent : IComponent { }
