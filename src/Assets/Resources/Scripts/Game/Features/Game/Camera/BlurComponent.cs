/*
 * Field-less flag shared by three contexts that raises events on its own entity when it is added
 * and when it is removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Camera]
[Ui]
[Game]
[Event(EventTarget.Self)]
[Event(EventTarget.Self, EventType.Removed)]
public sealed class BlurComponent : IComponent { }
