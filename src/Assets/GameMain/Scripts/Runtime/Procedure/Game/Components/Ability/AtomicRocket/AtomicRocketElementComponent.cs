/*
 * Tag component that marks an ability entity as an atomic rocket.
 */
using Entitas;

[Ability]
public sealed class AtomicRocketElementComponent : IComponent { }
