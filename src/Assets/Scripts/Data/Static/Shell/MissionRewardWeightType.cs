/// <summary>
/// Kinds of mission reward weight: none, currency, or card.
/// </summary>
public enum MissionRewardWeightType {
    None,
    Currency,
    Card
}
