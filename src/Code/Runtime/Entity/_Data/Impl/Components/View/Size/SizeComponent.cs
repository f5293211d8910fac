/*
 * Two-dimensional size component for the location context only, without generated events.
 */
using Entitas;
using UnityEngine;

[Location]
public sealed class SizeComponent : IComponent {
    public Vector2 value;
}
