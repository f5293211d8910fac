/*
 * Gives the Transform at which an ability of the given card type appears.
 */
using UnityEngine;

public interface IAbilityRootEmitter
{
	Transform GetAppearAbilityRoot(CardType cardType);
}
