/*
 * Keeps the IAnyLeagueRewardListener objects registered on one entity; the list starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyLeagueRewardListenerComponent : IComponent {

    public List<IAnyLeagueRewardListener> value;
}
