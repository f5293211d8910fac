/*
 * Applies card-back artwork to a reward card view once, at listener creation, picked by reward
 * type and rarity. Shells and abilities look up shirts by rarity, with a flag that tells the two
 * apart, and any other result uses the money shirts. The back is drawn by a MeshRenderer, so its
 * texture goes through a MaterialPropertyBlock; the front is a UI Image sprite. Nothing is
 * subscribed, so DestroyListeners has nothing to undo.
 */
using Entitas;
using Sirenix.Utilities;
using UnityEngine;
using UnityEngine.UI;

public class RewardCardShirtsBehaviour : MonoBehaviour, IEventListener
{
    [SerializeField]
    private MeshRenderer backShirtMeshRenderer;

    [SerializeField]
    private Image frontShirt;

    public void CreateListeners(IEntity entity)
    {
        var cardEntity = (CardEntity) entity;
        var rewardShirts = GetShirts(cardEntity.rewardCardResult.value);

        // Reading the renderer's current block first keeps its other per-renderer values while
        // _MainTex is overridden, and a property block changes this renderer only, without making
        // a new material instance.
        var propertyBlock = new MaterialPropertyBlock();
        backShirtMeshRenderer.GetPropertyBlock(propertyBlock);
        propertyBlock.SetTexture("_MainTex", rewardShirts.backShirt.texture);
        backShirtMeshRenderer.SetPropertyBlock(propertyBlock);

        frontShirt.sprite = rewardShirts.frontShirt;
    }

    public void DestroyListeners()
    {
    }

    private RewardShirts GetShirts(BaseRewardCardResult baseRewardCard)
    {
        RewardShirts playableShirt;
        RarityType rarityType;
        
        if (baseRewardCard is ShellRewardCardResult shellResult)
        {
            rarityType = shellResult.shell.rarityType;
            playableShirt = Data.RewardScreen.GetShirts(rarityType, false);
        }
        else if (baseRewardCard is AbilityRewardCardResult abilityResult)
        {
            var cardType = abilityResult.abilityType;
            rarityType = Data.Cards.GetCardData(cardType).cardRarityType;
            // The true flag selects ability shirts; shells pass false for the same rarity.
            playableShirt = Data.RewardScreen.GetShirts(rarityType, true);
        }
        else
        {
            // Any result that is neither a shell nor an ability, such as money, uses the fixed
            // money shirts.
            playableShirt = Data.RewardScreen.moneyRewardShirts;
        }

        return playableShirt;
    }
}
