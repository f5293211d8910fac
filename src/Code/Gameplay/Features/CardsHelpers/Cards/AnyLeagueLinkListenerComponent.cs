/*
 * Entitas component storing IAnyLeagueLinkListener subscribers; list defaults to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyLeagueLinkListenerComponent : IComponent {

    public List<IAnyLeagueLinkListener> value;
}
