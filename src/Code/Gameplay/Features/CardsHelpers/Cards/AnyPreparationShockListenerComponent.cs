/*
 * Entitas component storing IAnyPreparationShockListener subscribers; its list field defaults to
 * null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyPreparationShockListenerComponent : IComponent {

    public List<IAnyPreparationShockListener> value;
}
