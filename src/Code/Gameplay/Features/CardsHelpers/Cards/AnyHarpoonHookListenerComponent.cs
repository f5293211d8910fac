/*
 * Entitas component storing IAnyHarpoonHookListener subscribers; list defaults to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyHarpoonHookListenerComponent : IComponent {

    public List<IAnyHarpoonHookListener> value;
}
