/*
 * Four Entitas components, each holding a list of listeners of one interface type: shield, speed
 * boost, turbo slam and turbo slam removed. The DontGenerate attribute excludes all four from
 * Entitas code generation.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class ShieldListenerComponent : IComponent {
    public List<IShieldListener> value;
}

[DontGenerate(false)]
public sealed class SpeedBoostListenerComponent : IComponent {
    public List<ISpeedBoostListener> value;
}

[DontGenerate(false)]
public sealed class TurboSlamListenerComponent : IComponent {
    public List<ITurboSlamListener> value;
}

[DontGenerate(false)]
public sealed class TurboSlamRemovedListenerComponent : IComponent {
    public List<ITurboSlamRemovedListener> value;
}
