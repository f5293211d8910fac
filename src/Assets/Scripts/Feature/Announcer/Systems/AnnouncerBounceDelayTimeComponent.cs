/*
 * Ui-context component holding one float value, the bounce delay.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui]
public sealed class AnnouncerBounceDelayTimeComponent : IComponent {
    public float value;
}
