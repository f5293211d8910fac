/*
 * Roll tuning asset: duration, an array of dropped card types, and cooldown.
 */
using Sirenix.OdinInspector;

public class RollAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public CardType[] droppedAbilities;
	public float cooldown;
}
