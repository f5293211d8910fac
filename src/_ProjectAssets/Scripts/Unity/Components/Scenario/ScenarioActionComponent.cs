/*
 * Flag marking scenario entities that count as running timeline actions until they are Finished.
 */
using Entitas;

[Scenario] 
public sealed class ScenarioActionComponent : IComponent { }
