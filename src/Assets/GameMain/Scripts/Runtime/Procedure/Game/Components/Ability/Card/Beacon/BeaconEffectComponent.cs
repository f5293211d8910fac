/*
 * Tag that the beacon explosion system requires when a timer runs out.
 */
using Entitas;

[Ability]
public sealed class BeaconEffectComponent : IComponent { }
