/*
 * Analytics component carrying a name and a value, both strings.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Analytics]
public sealed class AppsflyerEventComponent : IComponent {
    public string name;
    public string value;
}
