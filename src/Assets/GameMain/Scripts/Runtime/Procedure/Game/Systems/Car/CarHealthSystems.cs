public sealed class CarHealthSystems : Feature
{
	public CarHealthSystems(Contexts contexts, Services services)
	{
		// Damage absorbers first, then the damage and healing that get through
		Add(new AbsorbingShieldUpdateSystem(contexts, services));
		Add(new AbsorbingTurboUpdateSystem(contexts, services));
		Add(new HealingShieldUpdateSystem(contexts, services));
		Add(new RemoveAbilityByAbsorbingAmountSystem(contexts, services));

		Add(new CarDamageSystem(contexts, services));
		Add(new CarHealingSystem(contexts, services));
		Add(new CarHealthNumbersSystem(contexts, services));
	}
}
