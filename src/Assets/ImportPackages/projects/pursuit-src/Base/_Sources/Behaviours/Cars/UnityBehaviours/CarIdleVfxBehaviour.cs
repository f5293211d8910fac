/*
 * Spawns pooled idle effects under configured transforms while the object is enabled, and returns
 * them to the pool when it is disabled. Each inspector entry pairs an effect type with the root to
 * parent it to. The effect type resolves through asset data to a Resources path under "Prefabs/".
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

public class CarIdleVfxBehaviour : MonoBehaviour
{
    #region Private fields
    [ListDrawerSettings(DraggableItems = false, Expanded = true), SerializeField]
    private VfxDef[] vfxDefs;
    
    private List<GameObject> vfxs;
    #endregion
    
    #region MonoBehaviour
    private void Awake()
    {
        vfxs = new List<GameObject>();
    }

    private void OnEnable()
    {
        foreach (var vfxDef in vfxDefs)
        {
            var vfxPath = string.Format("{0}{1}", "Prefabs/", Data.Assets.carVfx[vfxDef.type]);

            var vfxPrefab = Resources.Load<GameObject>(vfxPath);
            var vfx = PoolManager.Instance.PoolForObject(vfxPrefab).Pop();
            // Parents with worldPositionStays false and resets the local transform, so a pooled
            // object reused from elsewhere sits exactly on its root.
            vfx.transform.SetParent(vfxDef.root, false);
            vfx.transform.localPosition = Vector3.zero;
            vfx.transform.localRotation = Quaternion.identity;
            vfx.transform.localScale = Vector3.one;
            vfxs.Add(vfx);
        }
    }

    private void OnDisable()
    {
        foreach (var vfx in vfxs)
        {
            ObjectPoolHelper.ReturnToPool(vfx);
        }
        // Cleared so the next OnEnable starts from an empty list.
        vfxs.Clear();
    }
    #endregion
    
    #region Other
    [System.Serializable, InlineProperty]
    private class VfxDef
    {
        public CarVfxType type;
        public Transform root;
    }
    #endregion
}
