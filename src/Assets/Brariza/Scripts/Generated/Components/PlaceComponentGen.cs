/*
 * Integer place value shared by the car, game and location contexts; listeners on any entity hear
 * it replaced.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Game, Location, Event(EventTarget.Any)]
public sealed class PlaceComponent : IComponent {

    // int
    public int value;
}
