/*
 * Stores the IAnyRocketDropWaitTimeRemainingListener list for an entity, left null until a caller
 * sets it.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyRocketDropWaitTimeRemainingListenerComponent : IComponent {

    public List<IAnyRocketDropWaitTimeRemainingListener> value;
}
