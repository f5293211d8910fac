/*
 * Car component holding bot data and behaviours, hidden from the visual debugger.
 */
using Entitas;
using Entitas.VisualDebugging.Unity;

[Car]
[DontDrawComponent]
public sealed class BotComponent : IComponent
{
    public BotGeneralData generalData;
    public BotBaseBehaviour[] behaviours;
}
