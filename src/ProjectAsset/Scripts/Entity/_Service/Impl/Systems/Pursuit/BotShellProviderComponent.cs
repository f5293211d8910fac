/*
 * Unique bot context component holding a cyclic provider of bot shells.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Bot, Unique]
public sealed class BotShellProviderComponent : IComponent {
    public CyclicObjectProvider<BotShell> value;
}
