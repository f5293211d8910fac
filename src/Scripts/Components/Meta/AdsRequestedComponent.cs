/*
 * Flag component declared for the Meta, Game and Shop contexts, so each context gets its own copy.
 */
using Entitas;

[Meta, Game, Shop]
public sealed class AdsRequestedComponent : IComponent {
}
