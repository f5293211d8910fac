/// <summary>
/// Runs pursuit systems in order: wave creation, wave time reduction, finish, wave switch, bot
/// provider rebuild, first cop spawn, then player damage resist, so providers are rebuilt before
/// the first spawn.
/// </summary>
public class PursuitSystems : Feature {
    public PursuitSystems(Contexts contexts, Services services) {
        Add(new PursuitWaveCreateSystem(contexts, services));
        Add(new PursuitWaveReduceTimeSystem(contexts, services));
        Add(new PursuitFinishedSystem(contexts, services));
        Add(new PursuitWaveSwitchSystem(contexts, services));
        Add(new PursuitBotProvidersUpdateSystem(contexts, services));
        Add(new PursuitFirstCopCreateSystem(contexts, services));
        Add(new PursuitPlayerDamageResistSystem(contexts, services));
    }
}
