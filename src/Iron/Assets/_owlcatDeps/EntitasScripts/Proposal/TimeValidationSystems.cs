/// <summary>
/// Bundles the start system and four cancel systems into one Feature; a Feature runs its children
/// in the order added, so starting runs before cancelling.
/// </summary>
public class TimeValidationSystems : Feature
{
	public TimeValidationSystems(Contexts contexts, Services services)
	{
		Add(new TimeValidationStartSystem(contexts, services));
		Add(new TimeValidationCancelHangarMainSystem(contexts, services));
		Add(new TimeValidationCancelOnPopupSystem(contexts, services));
		Add(new TimeValidationCancelOnMissionPopupDestroyedSystem(contexts, services));
		Add(new TimeValidationCancelOnMissionPopupSystem(contexts, services));
	}
}
