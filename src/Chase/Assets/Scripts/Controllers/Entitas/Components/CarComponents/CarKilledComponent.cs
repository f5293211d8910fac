/*
 * Flag on the separate entity spawned to show a destroyed car.
 */
using Entitas;

[Car]
public sealed class CarKilledComponent : IComponent { }
