/*
 * Entitas component holding an entity's IAnyCellRemovedListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyCellRemovedListenerComponent : IComponent {

    public List<IAnyCellRemovedListener> value;
}
