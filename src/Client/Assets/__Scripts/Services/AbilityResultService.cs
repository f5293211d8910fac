/*
 * Records ability outcomes as entities in the ability context and answers whether a car was
 * destroyed by the player by scanning them. Only results that carry the deal-damage flag, along
 * with handler, target and card, are watched.
 */
using Entitas;

public class AbilityResultService : Service
{
	readonly IGroup<AbilityEntity> abilityResults;

    public AbilityResultService(Contexts contexts)
		: base(contexts) =>
        abilityResults = contexts.ability.GetGroup(AbilityMatcher.AllOf(
			    AbilityMatcher.AbilityResult,
			    AbilityMatcher.Handler,
			    AbilityMatcher.Target,
			    AbilityMatcher.Card,
	            AbilityMatcher.AbilityResultDealDamage));

	public bool IsCarDestroyedByPlayer(CarEntity destroyedCar)
	{
		// Returns true on the first damage result whose handler is the player car and whose target
		// is this exact car instance, compared by reference and not by value.
		foreach(var entity in abilityResults)
		{
			if(entity.handler.value.isPlayer && ReferenceEquals(entity.target.value, destroyedCar))
				return true;
		}

		return false;
	}
    
	public AbilityEntity CreateAbilityResultWithSuccess(AbilityResultSuccessComponent.Type type, CarEntity handler, CarEntity target, CardType cardType
	    , bool isAbilityDealDamage = false)
	{
		var entity = CreateAbilityResult(handler, target, cardType);
		entity.AddAbilityResultSuccess(type);
        entity.isAbilityResultDealDamage = isAbilityDealDamage;

        return entity;
	}

	public AbilityEntity CreateAbilityResult(CarEntity handler, CarEntity target, CardType cardType)
	{
		var entity = contexts.ability.CreateEntity();
		entity.isAbilityResult = true;
		entity.AddHandler(handler);
		entity.AddTarget(target);
		entity.AddCard(cardType);

		return entity;
    }
}
