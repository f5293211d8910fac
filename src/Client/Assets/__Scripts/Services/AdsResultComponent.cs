/*
 * Ads outcome for Game, Meta and Shop; Success equals Watched, so they compare equal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Meta, Shop, Event(EventTarget.Self)]
public sealed class AdsResultComponent : IComponent {
    public enum Type {
        Watched,
        Success = Watched,
        Skipped
    }

    public Type value;
}
