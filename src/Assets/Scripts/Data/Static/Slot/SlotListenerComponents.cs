/*
 * Entitas components in which each class holds the subscriber list for one slot listener
 * interface. Every class is marked DontGenerate, which excludes it from Entitas code generation.
 * Each value list is null until assigned, because no field here has an initializer.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class SlotAnySelectedListenerComponent : IComponent {
    public List<ISlotAnySelectedListener> value;
}

[DontGenerate(false)]
public sealed class SlotAnySelectedRemovedListenerComponent : IComponent {
    public List<ISlotAnySelectedRemovedListener> value;
}

[DontGenerate(false)]
public sealed class SlotNewListenerComponent : IComponent {
    public List<ISlotNewListener> value;
}

[DontGenerate(false)]
public sealed class SlotNewRemovedListenerComponent : IComponent {
    public List<ISlotNewRemovedListener> value;
}

[DontGenerate(false)]
public sealed class SlotParentListenerComponent : IComponent {
    public List<ISlotParentListener> value;
}
