/*
 * Entitas component storing IAnyCarIncomingDamageListener subscribers; its list field defaults to
 * null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyCarIncomingDamageListenerComponent : IComponent {

    public List<IAnyCarIncomingDamageListener> value;
}
