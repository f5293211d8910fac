/*
 * Shows the player's league numeral and icon each time the mode entity's game mode is set or
 * replaced; the mode value itself is not read and only triggers a refresh from the meta rank.
 */
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public sealed class RaceModeLeagueBehaviour : SerializedMonoBehaviour, IEventListener, IGameGameModeListener
{
    [SerializeField]
    private TextMeshProUGUI[] leagueValues;
    [SerializeField]
    private Image[] leagueIcons;

    private GameEntity modeEntity;

    private RankService rankService;

    public void CreateListeners(Entitas.IEntity entity)
    {
        modeEntity = (GameEntity) entity;
        rankService = Services.sharedInstance.RankService;
        modeEntity.AddGameGameModeListener(this);

        if (modeEntity.hasGameMode)
        {
            OnGameMode(modeEntity, modeEntity.gameMode.value);
        }
    }

    public void DestroyListeners()
    {
        modeEntity.RemoveGameGameModeListener(this);
    }

    public void OnGameMode(GameEntity entity, GameMode value)
    {
        int level = rankService.GetLeagueForRank(Contexts.sharedInstance.meta.rankEntity.integer.value);

        // League levels are 1-based, and a level past the end of the chain uses the master league:
        // with 5 chain entries, level 6 maps to the master league and level 2 to index 1.
        League league = (level - 1 >= Data.Rank.leagueChain.Count) ? Data.Rank.masterLeague : Data.Rank.leagueChain[level - 1];

        foreach (TextMeshProUGUI value1 in leagueValues)
        {
            value1.text = RankRibbonBehaviour.ToRoman(level);
            value1.color = league.leagueLabelColor;
        }

        foreach (var icon in leagueIcons)
        {
            icon.sprite = league.leagueSprite;
        }
    }
}
