/*
 * Entitas component holding an entity's IAnyRocketFlameListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyRocketFlameListenerComponent : IComponent {

    public List<IAnyRocketFlameListener> value;
}
