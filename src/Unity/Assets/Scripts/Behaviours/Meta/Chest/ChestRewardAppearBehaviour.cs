/*
 * Keeps the chest that has started opening parented under chestRoot. Events arrive through a
 * standalone meta entity, and CreateListeners also re-parents a chest already in that state, since
 * its event can come before this listener exists.
 */
using Entitas;
using UnityEngine;

public class ChestRewardAppearBehaviour : MonoBehaviour, 
    IEventListener, 
    IAnyStartOpenChestListener
{
    [SerializeField] 
    private Transform chestRoot;

    private MetaEntity chestStartOpenListener;

    public void CreateListeners(IEntity entity)
    {
        chestStartOpenListener = Contexts.sharedInstance.meta.CreateEntity();
        chestStartOpenListener.AddAnyStartOpenChestListener(this);

        var createdChestRoot = Contexts.sharedInstance.meta.GetGroup(MetaMatcher.StartOpenChest);
        // Entitas GetSingleEntity returns null when nothing matches and throws when more than one
        // entity matches.
        var chesEntity = createdChestRoot.GetSingleEntity();

        if (chesEntity != null)
        {
            chesEntity.ReplaceParent(chestRoot, false);
        }
    }

    public void DestroyListeners()
    {
        chestStartOpenListener.Destroy();
    }

    public void OnAnyStartOpenChest(MetaEntity entity)
    {
        entity.ReplaceParent(chestRoot, false);
    }
}
