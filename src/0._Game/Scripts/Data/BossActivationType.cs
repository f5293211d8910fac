/// <summary>
/// Lists boss activation options; None takes 0, so it is the default.
/// </summary>
public enum BossActivationType
{
    None,
    Video,
    Gems
}
