/*
 * Field-less flag on ability or UI entities; teardown destroys flagged abilities.
 */
using Entitas;

[Ability]
[Ui]
public sealed class DestroyOnTimeRemainingRemoveComponent : IComponent {
}
