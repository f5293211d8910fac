/*
 * Entitas component storing IAbilityPositionListener subscribers; its list field defaults to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityPositionListenerComponent : IComponent {

    public List<IAbilityPositionListener> value;
}
