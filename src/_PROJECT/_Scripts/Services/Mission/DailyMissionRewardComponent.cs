using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique: one mission entity holds it. That entity's Quantity advances as missions complete.
/// </summary>
[Mission, Unique]
public sealed class DailyMissionRewardComponent : IComponent
{
    public DailyMissionReward value;
}
