/*
 * Pairs a card type with an integer weight; Odin attributes draw both on one inspector row, the
 * type read-only and without a label.
 */
using Sirenix.OdinInspector;

[System.Serializable]
public struct AbilityCardWeight
{
    [HorizontalGroup("Ability weight")]
    [HideLabel]
    [DisplayAsString]
    public CardType abilityType;
    [HorizontalGroup("Ability weight")]
    public int weight;
}
