/*
 * Entitas component holding an entity's IAnyEmpListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyEmpListenerComponent : IComponent {

    public List<IAnyEmpListener> value;
}
