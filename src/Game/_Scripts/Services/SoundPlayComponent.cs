/*
 * Sound flag with no data whose changes raise an event on the entity itself.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Sound, Event(EventTarget.Self)]
public sealed class SoundPlayComponent : IComponent {
}
