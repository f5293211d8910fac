/*
 * Entitas component holding an entity's IAnyFailedListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyFailedListenerComponent : IComponent {

    public List<IAnyFailedListener> value;
}
