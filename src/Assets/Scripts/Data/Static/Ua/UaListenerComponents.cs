/*
 * DontGenerate-marked Entitas components, each storing one list of integer subscribers for Ua
 * entities; each list is null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class UaAnyActualIntegerListenerComponent : IComponent {
    public List<IUaAnyActualIntegerListener> value;
}

[DontGenerate(false)]
public sealed class UaAnyIntegerListenerComponent : IComponent {
    public List<IUaAnyIntegerListener> value;
}

[DontGenerate(false)]
public sealed class UaIntegerListenerComponent : IComponent {
    public List<IUaIntegerListener> value;
}
