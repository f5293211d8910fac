/*
 * Entitas component holding an entity's IAnyNewShellListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyNewShellListenerComponent : IComponent {

    public List<IAnyNewShellListener> value;
}
