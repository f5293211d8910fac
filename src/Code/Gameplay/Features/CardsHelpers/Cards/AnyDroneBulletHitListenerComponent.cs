/*
 * Entitas component holding an entity's IAnyDroneBulletHitListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyDroneBulletHitListenerComponent : IComponent {

    public List<IAnyDroneBulletHitListener> value;
}
