/*
 * Entitas component storing IAnyFlashListener subscribers; list defaults to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyFlashListenerComponent : IComponent {

    public List<IAnyFlashListener> value;
}
