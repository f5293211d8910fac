/*
 * Entitas component holding an entity's IAnyDroneElementListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyDroneElementListenerComponent : IComponent {

    public List<IAnyDroneElementListener> value;
}
