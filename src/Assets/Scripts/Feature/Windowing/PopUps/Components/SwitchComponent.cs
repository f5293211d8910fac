/*
 * UI target game state; the entity's own listeners hear its addition.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui]
[Event(EventTarget.Self)]
public sealed class SwitchComponent : IComponent
{
    public GameState gameState;
}
