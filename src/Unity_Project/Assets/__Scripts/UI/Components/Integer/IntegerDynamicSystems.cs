/*
 * Entitas features execute in add order, so the start system runs before the change-value system.
 */
using Entitas;

public sealed class IntegerDynamicSystems : Feature {
	public IntegerDynamicSystems(Contexts contexts, Services services) {
		Add(new IntegerDynamicStartSystem(contexts, services));
		Add(new IntegerDynamicChangeValueSystem(contexts, services));
	}
}
