/*
 * Analytics-context Entitas component that carries an event name along with its dictionary of
 * parameters keyed by string.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Analytics]
public sealed class FirebaseEventComponent : IComponent {
    public string name;
    public Dictionary<string, object> parameters;
}
