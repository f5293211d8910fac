/*
 * Component in the Scenario and Game contexts holding one AnimationCurve.
 */
using Entitas;
using UnityEngine;

[Scenario, Game]
public sealed class CurveComponent : IComponent
{
    public AnimationCurve value;
}
