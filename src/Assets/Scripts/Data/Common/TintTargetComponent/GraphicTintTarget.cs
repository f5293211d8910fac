using UnityEngine;
using UnityEngine.UI;

// A tint target that tints a UI graphic (the flying currency particles).
public sealed class GraphicTintTarget : MonoBehaviour, ITintTarget
{
    [SerializeField] private Graphic graphic;

    public Color Tint
    {
        get { return graphic.color; }
        set { graphic.color = value; }
    }
}
