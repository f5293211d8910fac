/*
 * One Entitas component holding a list of ITutorialAnnouncerListener objects, excluded from code
 * generation by DontGenerate.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class TutorialAnnouncerListenerComponent : IComponent {
    public List<ITutorialAnnouncerListener> value;
}
