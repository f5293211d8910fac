/*
 * Dims a shell card while its entity is flagged redundant and, when the flag is removed, plays a
 * pooled effect under vfxTransform for one second. The pool is fetched in Awake from a prefab path
 * found in the asset data, so it exists before any removal event arrives. CreateListeners sets the
 * fade from the current flag.
 */
using Entitas;
using UnityEngine;

public class ShellRedundantBehaviour : MonoBehaviour, IEventListener, IRedundantListener, IRedundantRemovedListener
{
#pragma warning disable 649
    [SerializeField] private GameObject redundantFade;
    [SerializeField] private Transform vfxTransform;
#pragma warning restore 649

    protected ShellEntity shellEntity;
    private ObjectPool vfxPool;

    public virtual void CreateListeners(IEntity entity)
    {
        shellEntity = (ShellEntity) entity;
        shellEntity.AddRedundantListener(this);
        shellEntity.AddRedundantRemovedListener(this);
        redundantFade.SetActive(shellEntity.isRedundant);
    }

    public void DestroyListeners()
    {
        if (shellEntity.hasRedundantListener) shellEntity.RemoveRedundantListener(this);
        if (shellEntity.hasRedundantRemovedListener)
            shellEntity.RemoveRedundantRemovedListener(this);
    }

    public void OnRedundant(ShellEntity entity)
    {
        redundantFade.SetActive(true);
    }

    public void OnRedundantRemoved(ShellEntity entity)
    {
        redundantFade.SetActive(false);
        
        // The effect is taken from the pool and reset to the parent's origin, unit scale and no
        // rotation. The scheduler hands it back to the pool after one second.
        var vfxCopy = vfxPool.Pop();
        vfxCopy.transform.SetParent(vfxTransform, false);
        vfxCopy.transform.localPosition = Vector3.zero;
        vfxCopy.transform.localScale = Vector3.one;
        vfxCopy.transform.localRotation = Quaternion.identity;
        Scheduler.Instance.CallMethodWithDelay(vfxCopy, () => { ObjectPoolHelper.ReturnToPool(vfxCopy); }, 1f, false);
    }

    private void Awake()
    {
        GameObject vfx = Resources.Load<GameObject>($"{"Prefabs/"}{Data.Assets.uiVfx[UiVfxType.RedundantRemoved]}");
        vfxPool = PoolManager.Instance.PoolForObject(vfx);
    }
}
