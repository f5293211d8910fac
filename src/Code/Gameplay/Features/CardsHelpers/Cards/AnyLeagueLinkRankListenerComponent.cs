/*
 * Entitas component holding an entity's IAnyLeagueLinkRankListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyLeagueLinkRankListenerComponent : IComponent {

    public List<IAnyLeagueLinkRankListener> value;
}
