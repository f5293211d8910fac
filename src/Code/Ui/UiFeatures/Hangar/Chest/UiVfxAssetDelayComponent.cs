/*
 * A ui component holding the asset path that a delayed vfx loads later.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui]
public sealed class UiVfxAssetDelayComponent : IComponent {
    public string assetPath;
}
