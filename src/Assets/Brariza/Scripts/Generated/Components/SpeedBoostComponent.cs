/*
 * Speed boost flag on a car; its own listeners hear it, and CleanupSpeedBoostSystem clears it on
 * every cleanup pass.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Event(EventTarget.Self)]
public class SpeedBoostComponent : IComponent {

}
