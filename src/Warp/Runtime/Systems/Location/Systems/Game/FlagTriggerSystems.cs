/*
 * Groups flag creation before the per-frame flag checks.
 */
using Entitas;

public sealed class FlagTriggerSystems : Feature
{
	public FlagTriggerSystems(Contexts contexts, Services services)
	{
		Add(new CreateFlagTriggersSystem(contexts, services));
		Add(new FlagTriggerCheckCarSystem(contexts, services));
	}
}
