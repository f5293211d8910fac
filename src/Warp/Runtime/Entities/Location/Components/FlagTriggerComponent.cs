/*
 * Flag for the trigger flags laid out before the finish.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Location]
public sealed class FlagTriggerComponent : IComponent
{
}
