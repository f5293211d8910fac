/*
 * Entitas components in which each class keeps the subscriber list for one sound listener
 * interface, so a single entity can subscribe to several kinds of sound change. Every class is
 * marked DontGenerate, which excludes it from Entitas code generation. No value field has an
 * initializer, so each list is null until the code that adds the component assigns one.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class SoundAbilityHandlerRemovedListenerComponent : IComponent {
    public List<ISoundAbilityHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class SoundAnyUiHandlerListenerComponent : IComponent {
    public List<ISoundAnyUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class SoundDelayRemovedListenerComponent : IComponent {
    public List<ISoundDelayRemovedListener> value;
}

[DontGenerate(false)]
public sealed class SoundHandlerRemovedListenerComponent : IComponent {
    public List<ISoundHandlerRemovedListener> value;
}

/// <summary>
/// Looping and LoopingRemoved subscriber lists are separate components, so an entity may carry
/// either, both, or neither.
/// </summary>
[DontGenerate(false)]
public sealed class SoundLoopingListenerComponent : IComponent {
    public List<ISoundLoopingListener> value;
}

[DontGenerate(false)]
public sealed class SoundLoopingRemovedListenerComponent : IComponent {
    public List<ISoundLoopingRemovedListener> value;
}

[DontGenerate(false)]
public sealed class SoundMutedListenerComponent : IComponent {
    public List<ISoundMutedListener> value;
}

/// <summary>
/// Paired by name with SoundMutedListenerComponent; each holds a distinct interface list.
/// </summary>
[DontGenerate(false)]
public sealed class SoundMutedRemovedListenerComponent : IComponent {
    public List<ISoundMutedRemovedListener> value;
}

[DontGenerate(false)]
public sealed class SoundParentListenerComponent : IComponent {
    public List<ISoundParentListener> value;
}

[DontGenerate(false)]
public sealed class SoundPauseListenerComponent : IComponent {
    public List<ISoundPauseListener> value;
}

/// <summary>
/// Paired by name with SoundPauseListenerComponent; each holds a distinct interface list.
/// </summary>
[DontGenerate(false)]
public sealed class SoundPauseRemovedListenerComponent : IComponent {
    public List<ISoundPauseRemovedListener> value;
}

[DontGenerate(false)]
public sealed class SoundPitchListenerComponent : IComponent {
    public List<ISoundPitchListener> value;
}

/// <summary>
/// Play and Stop subscribers are held in separate components with separate interface types.
/// </summary>
[DontGenerate(false)]
public sealed class SoundPlayListenerComponent : IComponent {
    public List<ISoundPlayListener> value;
}

[DontGenerate(false)]
public sealed class SoundPositionListenerComponent : IComponent {
    public List<ISoundPositionListener> value;
}

[DontGenerate(false)]
public sealed class SoundStopListenerComponent : IComponent {
    public List<ISoundStopListener> value;
}

[DontGenerate(false)]
public sealed class SoundTimeRemainingListenerComponent : IComponent {
    public List<ISoundTimeRemainingListener> value;
}

/// <summary>
/// Paired by name with SoundTimeRemainingListenerComponent; each holds a distinct interface list.
/// </summary>
[DontGenerate(false)]
public sealed class SoundTimeRemainingRemovedListenerComponent : IComponent {
    public List<ISoundTimeRemainingRemovedListener> value;
}

[DontGenerate(false)]
public sealed class SoundUiHandlerListenerComponent : IComponent {
    public List<ISoundUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class SoundVolumeListenerComponent : IComponent {
    public List<ISoundVolumeListener> value;
}
