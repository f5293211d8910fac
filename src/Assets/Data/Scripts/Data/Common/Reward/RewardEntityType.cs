/// <summary>
/// Kinds of reward entity: none, money, ability card, or shell.
/// </summary>
public enum RewardEntityType {
    None,
    Money,
    AbilityCard,
    Shell,
}
