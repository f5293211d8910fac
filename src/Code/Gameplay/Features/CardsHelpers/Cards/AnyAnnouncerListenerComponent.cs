/*
 * Entitas component storing IAnyAnnouncerListener subscribers; list defaults to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAnnouncerListenerComponent : IComponent {

    public List<IAnyAnnouncerListener> value;
}
