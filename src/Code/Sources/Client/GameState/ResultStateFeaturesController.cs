/// <summary>
/// Registers no features, so every lifecycle call iterates empty lists and does nothing.
/// </summary>
public class ResultStateFeaturesController : GameStateFeaturesController
{
    public ResultStateFeaturesController(Contexts contexts, Services services)
    {
    }
}
