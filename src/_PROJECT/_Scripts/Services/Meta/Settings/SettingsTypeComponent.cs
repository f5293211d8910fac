/*
 * Tags a meta settings entity with the setting it holds.
 */
using Entitas;

[Meta]
public sealed class SettingsTypeComponent : IComponent
{
    public SettingsType type;
}
