/// <summary>
/// Causes of a shake, from an enemy being destroyed to rockets, mines and self-destruction.
/// </summary>
public enum ShakeType {
    None,
    EnemyDestroyed,
    PlayerDestroyed,
    ShieldedPlayerHit,
    Rocket,
    RocketSwarm,
    Mine,
    SelfDestruction
}
