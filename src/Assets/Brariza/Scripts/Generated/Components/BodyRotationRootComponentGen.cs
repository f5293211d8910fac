/*
 * Car-context component holding the GameObject used as a car's body rotation root.
 */
using Entitas;
using UnityEngine;
using Entitas.CodeGeneration.Attributes;

[Car]
public sealed class BodyRotationRootComponent : IComponent {

    // GameObject
    public GameObject value;
}
