/*
 * Holds a 2D impulse vector on a car entity; the Self event notifies listeners registered on that
 * same entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Car, Event(EventTarget.Self)]
public sealed class CarImpulseComponent : IComponent
{
    public Vector2 value;
}
