/*
 * Tag component that marks an ability entity as a beacon element.
 */
using Entitas;

[Ability]
public sealed class BeaconElementComponent : IComponent { }
