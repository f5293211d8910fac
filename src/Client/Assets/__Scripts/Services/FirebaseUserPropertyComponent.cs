/*
 * Analytics-context Entitas component that carries one user property as a name and a string value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Analytics]
public sealed class FirebaseUserPropertyComponent : IComponent {
    public string name;
    public string value;
}
