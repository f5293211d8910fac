/*
 * When present, the tap after the last reward first shows all rewards as small cards.
 */
using Entitas;

[Ui]
public sealed class RewardsShowAllCardsComponent : IComponent { }
