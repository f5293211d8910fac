/*
 * Entitas component storing IAnyCellListener subscribers; list defaults to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyCellListenerComponent : IComponent {

    public List<IAnyCellListener> value;
}
