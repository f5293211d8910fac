/*
 * Entitas component storing IAnyEnergySpeedUpListener subscribers; its list field defaults to
 * null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyEnergySpeedUpListenerComponent : IComponent {

    public List<IAnyEnergySpeedUpListener> value;
}
