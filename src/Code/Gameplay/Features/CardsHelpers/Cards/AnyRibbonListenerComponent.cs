/*
 * Keeps the IAnyRibbonListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyRibbonListenerComponent : IComponent {

    public List<IAnyRibbonListener> value;
}
