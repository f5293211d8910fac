/*
 * Entitas component holding an entity's IAnyPursuitStarsListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyPursuitStarsListenerComponent : IComponent {

    public List<IAnyPursuitStarsListener> value;
}
