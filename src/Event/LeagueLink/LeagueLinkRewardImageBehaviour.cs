/*
 * Toggles between locked and unlocked visuals at setup, making exactly one of the two objects
 * active depending on whether the reward link is claimed. No listeners are kept, so a later claim
 * does not change them.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public sealed class LeagueLinkRewardImageBehaviour : MonoBehaviour, IEventListener
{
    [SerializeField] private GameObject lockedImage;
    [SerializeField] private GameObject unlockedImage;
    

    public void CreateListeners(IEntity entity)
    {
        LeagueEntity leagueEntity = (LeagueEntity) entity;
        lockedImage.SetActive(!leagueEntity.leagueReward.link.IsClaimed);
        unlockedImage.SetActive(leagueEntity.leagueReward.link.IsClaimed);
    }

    public void DestroyListeners()
    {
    }
}
