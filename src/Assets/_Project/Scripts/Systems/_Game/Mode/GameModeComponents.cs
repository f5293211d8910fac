/*
 * Game mode value shared by mission, game and UI entities, with self events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Mission, Game, Ui]
[Event(EventTarget.Self)]
public sealed class GameModeComponent : IComponent {

    public GameMode value;
}
