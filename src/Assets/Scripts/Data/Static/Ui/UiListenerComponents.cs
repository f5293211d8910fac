/*
 * Entitas components in which each class holds the subscriber list for one UI listener interface,
 * so a single UI entity can carry many kinds of callback at once. Every class is marked
 * DontGenerate, which excludes it from Entitas code generation. No value field has an initializer,
 * so each list is null until the code that adds the component assigns one, and enumerating it
 * before then throws.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class SwitchListenerComponent : IComponent {
    public List<ISwitchListener> value;
}

[DontGenerate(false)]
public sealed class TextListenerComponent : IComponent {
    public List<ITextListener> value;
}

[DontGenerate(false)]
public sealed class UiActiveInScrollListenerComponent : IComponent {
    public List<IUiActiveInScrollListener> value;
}

/// <summary>
/// Paired by name with UiActiveInScrollListenerComponent; an entity may hold either list, both, or
/// neither.
/// </summary>
[DontGenerate(false)]
public sealed class UiActiveInScrollRemovedListenerComponent : IComponent {
    public List<IUiActiveInScrollRemovedListener> value;
}

[DontGenerate(false)]
public sealed class UiActiveListenerComponent : IComponent {
    public List<IUiActiveListener> value;
}

/// <summary>
/// Paired by name with UiActiveListenerComponent; each holds a distinct interface list.
/// </summary>
[DontGenerate(false)]
public sealed class UiActiveRemovedListenerComponent : IComponent {
    public List<IUiActiveRemovedListener> value;
}

[DontGenerate(false)]
public sealed class UiAnyCardListenerComponent : IComponent {
    public List<IUiAnyCardListener> value;
}

/// <summary>
/// Paired by name with UiAnyCardListenerComponent; each holds a distinct interface list.
/// </summary>
[DontGenerate(false)]
public sealed class UiAnyCardRemovedListenerComponent : IComponent {
    public List<IUiAnyCardRemovedListener> value;
}

[DontGenerate(false)]
public sealed class UiAnySelectedListenerComponent : IComponent {
    public List<IUiAnySelectedListener> value;
}

/// <summary>
/// Paired by name with UiAnySelectedListenerComponent; each holds a distinct interface list.
/// </summary>
[DontGenerate(false)]
public sealed class UiAnySelectedRemovedListenerComponent : IComponent {
    public List<IUiAnySelectedRemovedListener> value;
}

[DontGenerate(false)]
public sealed class UiAnyShellHandlerListenerComponent : IComponent {
    public List<IUiAnyShellHandlerListener> value;
}

/// <summary>
/// Paired by name with UiAnyShellHandlerListenerComponent; each holds a distinct interface list.
/// </summary>
[DontGenerate(false)]
public sealed class UiAnyShellHandlerRemovedListenerComponent : IComponent {
    public List<IUiAnyShellHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class UiAnyUiHandlerListenerComponent : IComponent {
    public List<IUiAnyUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class UiBlurListenerComponent : IComponent {
    public List<IUiBlurListener> value;
}

/// <summary>
/// Paired by name with UiBlurListenerComponent; each holds a distinct interface list.
/// </summary>
[DontGenerate(false)]
public sealed class UiBlurRemovedListenerComponent : IComponent {
    public List<IUiBlurRemovedListener> value;
}

[DontGenerate(false)]
public sealed class UiGameModeListenerComponent : IComponent {
    public List<IUiGameModeListener> value;
}

[DontGenerate(false)]
public sealed class UiHandlerRemovedListenerComponent : IComponent {
    public List<IUiHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class UiHitListenerComponent : IComponent {
    public List<IUiHitListener> value;
}

[DontGenerate(false)]
public sealed class UiLevelListenerComponent : IComponent {
    public List<IUiLevelListener> value;
}

/// <summary>
/// Paired by name with UiLevelListenerComponent; each holds a distinct interface list.
/// </summary>
[DontGenerate(false)]
public sealed class UiLevelRemovedListenerComponent : IComponent {
    public List<IUiLevelRemovedListener> value;
}

[DontGenerate(false)]
public sealed class UiParentListenerComponent : IComponent {
    public List<IUiParentListener> value;
}

[DontGenerate(false)]
public sealed class UiPointTargetListenerComponent : IComponent {
    public List<IUiPointTargetListener> value;
}

/// <summary>
/// Paired by name with UiPointTargetListenerComponent; each holds a distinct interface list.
/// </summary>
[DontGenerate(false)]
public sealed class UiPointTargetRemovedListenerComponent : IComponent {
    public List<IUiPointTargetRemovedListener> value;
}

[DontGenerate(false)]
public sealed class UiPositionListenerComponent : IComponent {
    public List<IUiPositionListener> value;
}

[DontGenerate(false)]
public sealed class UiQuantityListenerComponent : IComponent {
    public List<IUiQuantityListener> value;
}
