/*
 * Unique game counter of destroyed non-player cars while the killstreak timer runs.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


[Game, Unique]
public sealed class KillstreakComponent : IComponent {

    public int value;
}
