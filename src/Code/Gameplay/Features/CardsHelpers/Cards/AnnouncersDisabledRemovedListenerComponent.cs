/*
 * Entitas component storing IAnnouncersDisabledRemovedListener subscribers; its list field
 * defaults to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnnouncersDisabledRemovedListenerComponent : IComponent {

    public List<IAnnouncersDisabledRemovedListener> value;
}
