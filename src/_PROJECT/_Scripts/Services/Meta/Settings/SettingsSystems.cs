/*
 * A feature whose single system persists the settings.
 */
using Entitas;

public sealed class SettingsSystems : Feature {
    public SettingsSystems(Contexts contexts, Services services) {
        Add(new SettingsPersistSystem(contexts, services));
    }
}
