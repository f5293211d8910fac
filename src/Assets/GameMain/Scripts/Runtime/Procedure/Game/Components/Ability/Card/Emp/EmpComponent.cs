/*
 * Tag for the EMP card ability, raising an Any event when set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability, Event(EventTarget.Any)]
public sealed class EmpComponent : IComponent { }
