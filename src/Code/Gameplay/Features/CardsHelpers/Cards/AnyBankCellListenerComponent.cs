/*
 * Entitas component holding an entity's IAnyBankCellListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyBankCellListenerComponent : IComponent {

    public List<IAnyBankCellListener> value;
}
