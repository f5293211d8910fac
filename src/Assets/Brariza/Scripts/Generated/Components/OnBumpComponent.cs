/*
 * Flag set on a bumped car; its own listeners hear it, and OnBumpCleanupSystem clears it on each
 * cleanup pass.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Event(EventTarget.Self)]
public sealed class OnBumpComponent : IComponent {}
