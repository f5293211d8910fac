/*
 * The progress of one animated count: the value the count starts from, plus elapsed and total
 * seconds.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta, Proposal]
public sealed class IntegerDynamicChangeValueComponent : IComponent {
    public int startValue;
    public float elapsedTime;
    public float totalTime;
}
