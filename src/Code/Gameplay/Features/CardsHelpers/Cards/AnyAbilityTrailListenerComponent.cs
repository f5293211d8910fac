/*
 * Entitas component storing IAnyAbilityTrailListener subscribers; its list field defaults to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAbilityTrailListenerComponent : IComponent {

    public List<IAnyAbilityTrailListener> value;
}
