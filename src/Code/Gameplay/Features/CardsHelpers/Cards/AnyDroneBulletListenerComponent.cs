/*
 * Keeps the IAnyDroneBulletListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyDroneBulletListenerComponent : IComponent {

    public List<IAnyDroneBulletListener> value;
}
