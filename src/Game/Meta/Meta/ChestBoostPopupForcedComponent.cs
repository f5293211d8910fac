/*
 * Meta-context flag component with no data; only its presence matters.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta]
public sealed class ChestBoostPopupForcedComponent : IComponent {
}
