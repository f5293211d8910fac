/*
 * Instantiates a car shadow prefab under a shadow root. Every LateUpdate it places the shadow on
 * the ground point below the car body and shrinks it as the body rises above that point.
 * CreateListeners creates the shadow and a game-context entity, and DestroyListeners destroys
 * both. LateUpdate does nothing while no shadow exists.
 */
using Entitas;
using UnityEngine;

public class CarShadowsBehaviour : MonoBehaviour, IEventListener
{
    
    #region Private members

    [SerializeField]
    private Transform bodyRoot;
    [SerializeField]
    private Transform carShadowRoot;

    private GameEntity sessionListener;

    private GameObject carShadow;

    private IPhysicsService physicsService;
    #endregion
    
    #region Monobehaviour events
    private void Awake()
    {
        physicsService = Services.sharedInstance.PhysicsService;
    }

    private void LateUpdate()
    {
        if(carShadow == null) return;
        
        Vector2 groundPoint;
        // Ground is probed from the body position with a distance of 100. When nothing is hit,
        // only Y is set, keeping the shadow half a unit below the body.
        if (physicsService.CheckGround(bodyRoot.position, 100, out groundPoint))
        {
            carShadow.transform.SetGlobalPositionX(groundPoint.x);
            carShadow.transform.SetGlobalPositionY(groundPoint.y);
        }
        else
        {
            carShadow.transform.SetGlobalPositionY(bodyRoot.position.y - 0.5f);
        }

        // Scale lerps from 1 toward 0.6 by 0.4 per unit of gap between (body y - 0.7) and ground
        // y, and Lerp clamps the result at 0.6. A gap of 1 gives 0.84; a gap of 2.5 or more gives
        // 0.6.
        var scale = Mathf.Lerp(1f, 0.6f, Mathf.Abs((bodyRoot.position.y - 0.7f) - groundPoint.y) * 0.4f);
        carShadow.transform.localScale = Vector3.one * scale;
        // Resets the world rotation so the shadow stays level even when its parent rotates.
        carShadow.transform.rotation = Quaternion.identity;
    }

    public void CreateListeners(IEntity entity)
    {
        sessionListener = Contexts.sharedInstance.game.CreateEntity();

        var prefabPath = string.Format("{0}{1}", "Prefabs/", Data.Assets.abilityVfx[AbilityVfxType.CarShadow]);
        var vfxPrefab = Resources.Load<GameObject>(prefabPath);
        carShadow = Instantiate(vfxPrefab, carShadowRoot);
        carShadow.transform.localPosition = Vector3.zero;
        carShadow.transform.localRotation = Quaternion.identity;
        carShadow.transform.localScale = Vector3.one;
    }

    public void DestroyListeners()
    {
        sessionListener.Destroy();
        Destroy(carShadow);
        carShadow = null;
    }
    #endregion
    
}
