/*
 * Entitas components in which each class carries the subscriber list for one listener interface,
 * so an entity can subscribe to several kinds of shell-side change at once. Every class is marked
 * DontGenerate, which excludes it from Entitas code generation. No value field has an initializer,
 * so each list is null until the code that adds the component assigns one, and enumerating a null
 * list throws.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class RedundantListenerComponent : IComponent {
    public List<IRedundantListener> value;
}

/// <summary>
/// Kept apart from RedundantListenerComponent: the two hold different interface types, so adding
/// one does not add the other.
/// </summary>
[DontGenerate(false)]
public sealed class RedundantRemovedListenerComponent : IComponent {
    public List<IRedundantRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ShellAnySelectedListenerComponent : IComponent {
    public List<IShellAnySelectedListener> value;
}

/// <summary>
/// Separate from ShellAnySelectedListenerComponent; an entity may carry either list, both, or
/// neither.
/// </summary>
[DontGenerate(false)]
public sealed class ShellAnySelectedRemovedListenerComponent : IComponent {
    public List<IShellAnySelectedRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ShellAnySelectedSnapListenerComponent : IComponent {
    public List<IShellAnySelectedSnapListener> value;
}

[DontGenerate(false)]
public sealed class ShellAnyShopCardHandlerListenerComponent : IComponent {
    public List<IShellAnyShopCardHandlerListener> value;
}

/// <summary>
/// Paired by name with ShellAnyShopCardHandlerListenerComponent above, with its own interface type.
/// </summary>
[DontGenerate(false)]
public sealed class ShellAnyShopCardHandlerRemovedListenerComponent : IComponent {
    public List<IShellAnyShopCardHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ShellAnySlotHandlerListenerComponent : IComponent {
    public List<IShellAnySlotHandlerListener> value;
}

/// <summary>
/// Paired by name with ShellAnySlotHandlerListenerComponent above, with its own interface type.
/// </summary>
[DontGenerate(false)]
public sealed class ShellAnySlotHandlerRemovedListenerComponent : IComponent {
    public List<IShellAnySlotHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ShellAnyUiHandlerListenerComponent : IComponent {
    public List<IShellAnyUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class ShellLevelListenerComponent : IComponent {
    public List<IShellLevelListener> value;
}

/// <summary>
/// Paired by name with ShellLevelListenerComponent; each holds a distinct interface list.
/// </summary>
[DontGenerate(false)]
public sealed class ShellLevelRemovedListenerComponent : IComponent {
    public List<IShellLevelRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ShellNewListenerComponent : IComponent {
    public List<IShellNewListener> value;
}

/// <summary>
/// Paired by name with ShellNewListenerComponent; each holds a distinct interface list.
/// </summary>
[DontGenerate(false)]
public sealed class ShellNewRemovedListenerComponent : IComponent {
    public List<IShellNewRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ShellParentListenerComponent : IComponent {
    public List<IShellParentListener> value;
}

[DontGenerate(false)]
public sealed class ShellQuantityListenerComponent : IComponent {
    public List<IShellQuantityListener> value;
}

[DontGenerate(false)]
public sealed class ShellUiHandlerListenerComponent : IComponent {
    public List<IShellUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class ShirtListenerComponent : IComponent {
    public List<IShirtListener> value;
}

/// <summary>
/// Paired by name with ShirtListenerComponent; each holds a distinct interface list.
/// </summary>
[DontGenerate(false)]
public sealed class ShirtRemovedListenerComponent : IComponent {
    public List<IShirtRemovedListener> value;
}
