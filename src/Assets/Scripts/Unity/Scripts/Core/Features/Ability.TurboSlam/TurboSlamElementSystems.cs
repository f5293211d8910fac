/*
 * Feature grouping turbo slam systems; holds only the hit-flag remover.
 */
using Entitas;

public sealed class TurboSlamElementSystems : Feature
{
	public TurboSlamElementSystems(Contexts contexts, Services services)
	{
		Add(new HittedByTurboSlamRemoveSystem(contexts, services));
	}
}
