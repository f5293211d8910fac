/*
 * Keeps the IAnyCardFeatureListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyCardFeatureListenerComponent : IComponent {

    public List<IAnyCardFeatureListener> value;
}
