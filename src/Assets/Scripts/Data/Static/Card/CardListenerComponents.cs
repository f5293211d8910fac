/*
 * Four Entitas components, each storing a list of listeners of one interface: remove candidate,
 * remove candidate removed, reward card show fast and show reward card info. All four carry
 * DontGenerate, so Entitas code generation leaves them out.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class RemoveCandidateListenerComponent : IComponent {
    public List<IRemoveCandidateListener> value;
}

[DontGenerate(false)]
public sealed class RemoveCandidateRemovedListenerComponent : IComponent {
    public List<IRemoveCandidateRemovedListener> value;
}

[DontGenerate(false)]
public sealed class RewardCardShowFastListenerComponent : IComponent {
    public List<IRewardCardShowFastListener> value;
}

[DontGenerate(false)]
public sealed class ShowRewardCardInfoListenerComponent : IComponent {
    public List<IShowRewardCardInfoListener> value;
}
