/*
 * Entitas component storing IAnyMusicListener subscribers; list defaults to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyMusicListenerComponent : IComponent {

    public List<IAnyMusicListener> value;
}
