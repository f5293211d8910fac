/*
 * Entitas component storing IAnyDroneDurationRemovedListener subscribers; its list field defaults
 * to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyDroneDurationRemovedListenerComponent : IComponent {

    public List<IAnyDroneDurationRemovedListener> value;
}
