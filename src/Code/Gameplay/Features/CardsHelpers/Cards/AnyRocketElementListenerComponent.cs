/*
 * Entitas component storing IAnyRocketElementListener subscribers; its list field defaults to
 * null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyRocketElementListenerComponent : IComponent {

    public List<IAnyRocketElementListener> value;
}
