/*
 * Ui-context component holding one GameState value, named TargetOpenedScreen.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui]
public sealed class TargetOpenedScreenComponent : IComponent {
    public GameState value;
}
