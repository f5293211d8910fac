/*
 * Tags a car with its side; enum values are fixed at 0 and 1.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
public sealed class GroupComponent : IComponent {

    public Type value;

    public enum Type : int {
        Allies = 0, Cops = 1,
    }
}
