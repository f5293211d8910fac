/*
 * Camera-context Entitas component that holds a DOTween Tweener in its shakeTweener field.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Camera]
public sealed class TweenerComponent : IComponent {
    public DG.Tweening.Tweener shakeTweener;
}
