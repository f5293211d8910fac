/// <summary>
/// Flag component on ability entities, with no data; CreateBoomJumpSystem sets it on the trail it
/// spawns.
/// </summary>
[Ability]
public sealed class BoomJumpTrailComponent : Entitas.IComponent {
}
