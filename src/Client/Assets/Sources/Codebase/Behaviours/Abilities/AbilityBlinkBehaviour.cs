/*
 * Keeps a blink ability's visual on the ground next to its handler car while the entity has the
 * ElementBlink component, and shows a VFX prefab during that time. The two listeners take turns.
 * CreateListeners registers for the blink being added. OnElementBlink swaps to the removed
 * listener and spawns the VFX under vfxRoot. OnElementBlinkRemoved swaps back and destroys the
 * VFX. Each LateUpdate raycasts for ground and writes the resulting position to both the transform
 * and the entity.
 */
using DG.Tweening;

public sealed class AbilityBlinkBehaviour : UnityEngine.MonoBehaviour, IEventListener,
        IElementBlinkListener, IElementBlinkRemovedListener
{
    private const float RaycastDistance = 10F;
    /// <summary>
    /// Distance the blink point is placed behind the handler along x: a handler at x = 10 puts the
    /// blink at x = 7.5.
    /// </summary>
    private const float CarOffset = 2.5F;

    [UnityEngine.SerializeField]
    private UnityEngine.Transform vfxRoot = null;
    [UnityEngine.SerializeField]
    private string pathVfx = null;

    private AbilityEntity abilityEntity;
    private UnityEngine.GameObject vfxObject;
    private int raycastMask;

    public void CreateListeners(Entitas.IEntity entity)
    {
        this.abilityEntity = (AbilityEntity)entity;
        this.abilityEntity.AddElementBlinkListener(this);
    }

    public void DestroyListeners()
    {
    }

    public void OnElementBlink(AbilityEntity entity, float time)
    {
        // Only one of the two callbacks is registered at a time, so a repeated add event does not
        // reach OnElementBlink until the removal has run.
        this.abilityEntity.RemoveElementBlinkListener(this, true);
        this.abilityEntity.AddElementBlinkRemovedListener(this);

        this.vfxObject = UnityEngine.Object.Instantiate(
            UnityEngine.Resources.Load<UnityEngine.GameObject>(this.pathVfx));
        this.vfxObject.transform.SetParent(this.vfxRoot, false);
    }

    public void OnElementBlinkRemoved(AbilityEntity entity)
    {
        this.abilityEntity.RemoveElementBlinkRemovedListener(this, true);
        this.abilityEntity.AddElementBlinkListener(this);

        UnityEngine.Object.Destroy(this.vfxObject);
    }

    private void Awake()
    {
        this.raycastMask = LayerManager.GroundMask;
    }

    private void LateUpdate()
    {
        if (!this.abilityEntity.hasElementBlink) { return; }

        UnityEngine.RaycastHit2D ray = UnityEngine.Physics2D.Raycast(
            this.transform.position, UnityEngine.Vector2.down, RaycastDistance, this.raycastMask);
        // With no ground within 10 units below, a second ray searches upward; if both miss, the
        // default hit with a zero point is used.
        if (ray.collider == null)
        {
            ray = UnityEngine.Physics2D.Raycast(
                this.transform.position, UnityEngine.Vector2.up, RaycastDistance, this.raycastMask);
        }

        UnityEngine.Vector3 blinkPosition = new UnityEngine.Vector3(
                this.abilityEntity.handler.value.position.value.x - CarOffset, ray.point.y,
                this.abilityEntity.handler.value.position.value.z);

        this.transform.position = blinkPosition;
        this.abilityEntity.ReplacePosition(blinkPosition);
        // Tilts the visual so its up axis follows the ground normal at the hit point.
        this.transform.rotation = UnityEngine.Quaternion.LookRotation(UnityEngine.Vector3.forward, ray.normal);
    }
}
