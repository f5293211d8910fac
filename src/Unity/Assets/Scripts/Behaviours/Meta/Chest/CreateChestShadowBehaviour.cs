/*
 * Spawns a chest shadow UI entity that carries the chest-shadow asset and is parented under
 * shadowChestRoot, once, when listeners are created. No reference to it is kept, so
 * DestroyListeners leaves it in place.
 */
using Entitas;
using UnityEngine;

public class CreateChestShadowBehaviour : MonoBehaviour, IEventListener
{
    [SerializeField] 
    private Transform shadowChestRoot;
    
    public void CreateListeners(IEntity entity)
    {
        var shadowChest = Contexts.sharedInstance.ui.CreateEntity();
        shadowChest.isChestShadow = true;
        shadowChest.AddAsset(Data.Assets.chestShadow);
        shadowChest.AddParent(shadowChestRoot, false);
    }
    
    public void DestroyListeners()
    {
    }
}
