/*
 * Keeps the IAnnouncerShowTimeRemovedListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnnouncerShowTimeRemovedListenerComponent : IComponent {

    public List<IAnnouncerShowTimeRemovedListener> value;
}
