/*
 * Car component holding the time of Flash immortality left.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
public sealed class FlashImmortalityComponent : IComponent {
    public float time;
}
