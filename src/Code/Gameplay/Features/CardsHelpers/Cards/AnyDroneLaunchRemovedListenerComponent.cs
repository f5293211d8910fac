/*
 * Entitas component storing IAnyDroneLaunchRemovedListener subscribers; its list field defaults to
 * null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyDroneLaunchRemovedListenerComponent : IComponent {

    public List<IAnyDroneLaunchRemovedListener> value;
}
