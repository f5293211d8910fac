/*
 * Entitas component holding an entity's IAnyCarTypeListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyCarTypeListenerComponent : IComponent {

    public List<IAnyCarTypeListener> value;
}
