/*
 * Holds the IView attached to an entity in any of the nineteen contexts listed below.
 */
using Entitas;

[Ability]
[Camera]
[Car]
[Card]
[Emitter]
[Game]
[Location]
[Shell]
[Slot]
[Ui]
[Meta]
[Shop]
[Sound]
[Analytics]
[Stats]
[League]
[Proposal]
[Motion]
[Mission]
public sealed class ViewComponent : IComponent {
    public IView value;
}
