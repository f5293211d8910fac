/*
 * Entitas component storing IAnyCollectionNodeListener subscribers; its list field defaults to
 * null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyCollectionNodeListenerComponent : IComponent {

    public List<IAnyCollectionNodeListener> value;
}
