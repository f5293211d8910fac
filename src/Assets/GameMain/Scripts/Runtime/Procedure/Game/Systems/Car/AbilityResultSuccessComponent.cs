/*
 * Ability result (Success, Blocked or Damage), announced to Any-event listeners whenever it is
 * set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability, Event(EventTarget.Any)]
public sealed class AbilityResultSuccessComponent : IComponent {
    public enum Type {
        Success,
        Blocked,
        Damage
    }

    public Type value;
}
