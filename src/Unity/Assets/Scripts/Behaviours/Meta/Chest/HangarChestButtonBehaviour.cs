using Entitas;
using UnityEngine;

// A tap on a hangar chest slot: a chest waiting to be unlocked asks for time validation (HangarChestUnlockSystem
// starts its timer, or shows the no-internet popup); an open one is opened into its rewards.
public sealed class HangarChestButtonBehaviour : MonoBehaviour, IEventListener
{
    private MetaEntity chestEntity;

    public void CreateListeners(IEntity entity)
    {
        chestEntity = (MetaEntity) entity;
    }

    public void DestroyListeners()
    {
    }

    public void TapChest()
    {
        switch (chestEntity.chestHangarState.state)
        {
            case ChestSerialized.State.TapToUnlock:
                chestEntity.isTimeValidationRequested = true;
                break;
            case ChestSerialized.State.Open:
                Services.sharedInstance.RewardService.AddRewardsFromChest(chestEntity);
                break;
        }
    }
}
