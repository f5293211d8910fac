/*
 * Parent Transform plus a worldPositionStays flag, shared by many contexts; adding it raises a
 * self event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Ability, Camera, Car, Card, Emitter, Game, League, Location, Meta, Shell, Slot, Sound, Ui, Proposal, Event(EventTarget.Self)]
public sealed class ParentComponent : IComponent {
    public Transform value;
    public bool worldPositionStays;
}
