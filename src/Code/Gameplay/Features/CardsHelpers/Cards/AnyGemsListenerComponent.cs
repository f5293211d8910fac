/*
 * Entitas component storing IAnyGemsListener subscribers; list defaults to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyGemsListenerComponent : IComponent {

    public List<IAnyGemsListener> value;
}
