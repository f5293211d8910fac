/// <summary>
/// Feature running energy production, then consumption, in the order they are added.
/// </summary>
public sealed class CarEnergySystems : Feature
{
    public CarEnergySystems(Contexts contexts, Services services)
    {
        Add(new ProduceEnergySystem(contexts, services));
        Add(new ConsumeEnergySystem(contexts, services));
    }
}
