/// <summary>
/// On Awake, loads the prefab at vfxPath from Resources, instantiates it and parents it under
/// vfxRoot, keeping its local transform.
/// </summary>
public sealed class BeaconVfxBehaviour : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField]
    private UnityEngine.Transform vfxRoot = null;
    [UnityEngine.SerializeField]
    private string vfxPath = null;

    private void Awake()
    {
        UnityEngine.GameObject prefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(this.vfxPath);
        UnityEngine.GameObject vfx = UnityEngine.Object.Instantiate(prefab);
        vfx.transform.SetParent(this.vfxRoot, false);
    }
}
