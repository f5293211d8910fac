/*
 * Data-free flag component for car-context entities.
 */
using Entitas;

[Car]
public sealed class BeaconMarkComponent : IComponent { }
