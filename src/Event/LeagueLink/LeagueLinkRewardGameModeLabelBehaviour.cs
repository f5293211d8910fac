/*
 * Labels a league reward once at setup: a claimed link shows the game mode's display string from
 * the game service, and an unclaimed one shows a fixed literal string.
 */
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public sealed class LeagueLinkRewardGameModeLabelBehaviour : MonoBehaviour, IEventListener
{
    [SerializeField] private TextMeshProUGUI label;
    
    public void CreateListeners(IEntity entity)
    {
        LeagueLink link = ((LeagueEntity) entity).leagueReward.link;
        label.text = link.IsClaimed ? Services.sharedInstance.GameService.GetModeString(link.gameMode) : "新游戏模式";
    }

    public void DestroyListeners()
    {
    }
}
