/*
 * Analytics-context Entitas component that carries a screen's id and its screen class string.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Analytics]
public sealed class FirebaseScreenComponent : IComponent {
    public string screenId;
    public string screenClass;
}
