/*
 * Its presence means the rewards came from a chest of this type; that lets taps set the chest's
 * Tap state.
 */
using Entitas;

[Ui]
public sealed class RewardsFromChestComponent : IComponent {
    public ChestType chestType;
}
