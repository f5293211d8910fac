/*
 * AnimationCurve held on ability entities, with no generated events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Ability]
public sealed class SlowdownComponent : IComponent {
    public AnimationCurve slowdownCurve;
}
