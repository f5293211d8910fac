/*
 * Car-context component holding the speed of a moving car.
 */
using Entitas;
using UnityEngine;
using Entitas.CodeGeneration.Attributes;

[Car]
public class MotionMovingComponent : IComponent {

    // float
    public float speed;
}
