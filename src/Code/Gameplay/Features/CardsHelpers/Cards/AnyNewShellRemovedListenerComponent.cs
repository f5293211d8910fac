/*
 * Keeps the IAnyNewShellRemovedListener objects registered on one entity; the list starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyNewShellRemovedListenerComponent : IComponent {

    public List<IAnyNewShellRemovedListener> value;
}
