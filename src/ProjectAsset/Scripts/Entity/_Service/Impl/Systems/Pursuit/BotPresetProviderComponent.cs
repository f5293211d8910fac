/*
 * Unique bot context component holding a cyclic provider of bot presets.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Bot, Unique]
public sealed class BotPresetProviderComponent : IComponent {
    public CyclicObjectProvider<BotPreset> value;
}
