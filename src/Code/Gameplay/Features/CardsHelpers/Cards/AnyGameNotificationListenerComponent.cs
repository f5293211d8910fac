/*
 * Entitas component holding an entity's IAnyGameNotificationListener instances; null until
 * assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyGameNotificationListenerComponent : IComponent {

    public List<IAnyGameNotificationListener> value;
}
