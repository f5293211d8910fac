/*
 * Animates a reward card from its spawn point to its slot. The card scales up from zero while it
 * jumps to its point target, can flip or spin to show its face, and then bounces, plays a rarity
 * sound and spawns shine effects. CreateListeners picks the appear settings by reward type, and
 * every later step reads them, so it must run before a point target arrives. Card_OnFight runs on
 * each jump frame and starts the scale tween and the rotation once the flight passes their set
 * percentages. The show-fast event completes the running tweens at once, which also fires their
 * completion callbacks.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;

public class RewardCardMovePointBehaviour : MonoBehaviour, IEventListener, 
    ICardPointTargetListener,
    IRewardCardShowFastListener
{
    /// <summary>
    /// Seconds before the rare shine effect is destroyed.
    /// </summary>
    private const float ShineRareTimeDestroy = 3f;
    /// <summary>
    /// Delay in seconds before the idle shine effect starts after the rare shine.
    /// </summary>
    private const float ShineIdleDelay = 0.25f;
    
    [SerializeField]
    private RewardScreenData rewardScreenData;

    [SerializeField] 
    private Transform shirtFrontRoot;
        
    [SerializeField] 
    private Transform rotateRoot;
    
    private SoundService soundService;
    private CardEntity cardResultEntity;
    /// <summary>
    /// Started in OnPointTarget; Card_OnFight reads its elapsed time each frame.
    /// </summary>
    private Sequence jumpSequence;
    /// <summary>
    /// Stays null until Card_OnFight starts the rotation, and that null check keeps the rotation
    /// from starting twice.
    /// </summary>
    private Sequence rotationSequence;
    /// <summary>
    /// Stays null until the flight passes the scale threshold, so only one scale tween is ever
    /// created.
    /// </summary>
    private Tweener scaleTweener;

    private RewardAppearSettings rewardAppearSettings;
    /// <summary>
    /// Current spin speed in degrees, driven by a tween in speed mode; it is not reset between
    /// runs.
    /// </summary>
    private float speedRotate;

    /// <summary>
    /// Returns early unless the result is an ability result. Only Common, Rare and Epic have a
    /// sound, so other rarities play nothing.
    /// </summary>
    private void AbilityRewardPlayShowSound (BaseRewardCardResult reward)
    {
        var abilityRewardResult = reward as AbilityRewardCardResult;
        if (abilityRewardResult == null)
        {
            return;
        }
        
        var rarityType = Data.Cards.GetCardData(abilityRewardResult.abilityType).cardRarityType;
        switch (rarityType)
        {
            case RarityType.Common:
                soundService.PlaySound("ui_chest_card_common_show");
                break;
            case RarityType.Rare:
                soundService.PlaySound("ui_chest_card_rare_show");
                break;
            case RarityType.Epic:
                soundService.PlaySound("ui_chest_card_epic_show");
                break;
            default:
                break;
        }
    }
    
    /// <summary>
    /// Works the same as the ability version, but for shell results, using the shell's own rarity.
    /// Both methods are called on every arrival, and at most one of them plays a sound.
    /// </summary>
    private void ShellRewardPlayShowSound (BaseRewardCardResult reward)
    {
        var shellRewardResult = reward as ShellRewardCardResult;
        if (shellRewardResult == null)
        {
            return;
        }

        var rarityType = shellRewardResult.shell.rarityType;
        switch (rarityType)
        {
            case RarityType.Common:
                soundService.PlaySound("ui_chest_common_show");
                break;
            case RarityType.Rare:
                soundService.PlaySound("ui_chest_rare_show");
                break;
            case RarityType.Epic:
                soundService.PlaySound("ui_chest_epic_show");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// A shell uses the rotation set for its rarity when rewardScreenData has one; every other case
    /// falls back to the appear settings' rotation.
    /// </summary>
    private RewardRotation GetRotateSettings(BaseRewardCardResult rewardBase)
    {
        RewardRotation rotationSettings;
        if (rewardBase is ShellRewardCardResult chestReward)
        {
            var rarityType = chestReward.shell.rarityType;
            if (rewardScreenData.cardShellRotations.ContainsKey(rarityType))
            {
                rotationSettings = rewardScreenData.cardShellRotations[rarityType];
            }
            else
            {
                rotationSettings = rewardAppearSettings.rewardRotation;
            }
        }
        else
        {
            rotationSettings = rewardAppearSettings.rewardRotation;
        }

        return rotationSettings;
    }
    
    private void RunRotation(float rotateTime)
    {
        RewardRotation rotationSettings = GetRotateSettings(cardResultEntity.rewardCardResult.value);
        // A custom duration overrides the remaining flight time passed in.
        rotateTime = rotationSettings.isCustomDuration
            ? rotationSettings.duration
            : rotateTime;

        rotationSequence = DOTween.Sequence();

        // An opened card starts with its shirt hidden and turned to -180 degrees, so its face is
        // already showing as it spins.
        if (rotationSettings.isOpenedCard)
        {
            shirtFrontRoot.gameObject.SetActive(false);
            rotateRoot.eulerAngles = Vector3.up * -180;
        }

        if (rotationSettings.isRotateBySpeed)
        {
            // Speed mode uses rotationSettings.duration whatever rotateTime is. It eases the speed
            // up to the maximum along the curve, and each frame slerps toward y minus the speed,
            // with a factor of deltaTime times the speed.
            var rotateTween = DOTween.To(() => speedRotate, x => speedRotate = x, rotationSettings.maxSpeedDegreesRotate, rotationSettings.duration)
                .SetEase(rotationSettings.curveSpeed)
                .OnUpdate(() =>
                {
                    var speed = Quaternion.Euler(0, rotateRoot.eulerAngles.y - speedRotate, 0);
                    var delta = Time.deltaTime * speedRotate;
                    rotateRoot.rotation = Quaternion.Slerp(rotateRoot.rotation, speed, delta);
                }).OnComplete(() =>
                {
                    shirtFrontRoot.gameObject.SetActive(false);
                    rotateRoot.eulerAngles = Vector3.zero;
                });

            rotationSequence.Append(rotateTween);
        }
        else
        {
            var flipCount = rotationSettings.countTurns;
            // An opened card needs an odd number of half-turns to end face-up, so an even count
            // gets one more turn; for example, 2 becomes 3.
            if (rotationSettings.isOpenedCard && flipCount % 2 == 0)
            {
                flipCount++;
            }
            
            // Each half-turn is two 90-degree steps of rotateTime90/2, so all steps together last
            // exactly rotateTime. For example, 3 turns over 1.2 s give 6 steps of 0.2 s.
            var rotateTime90 = rotateTime / flipCount;
            var countStep = flipCount * 2;
            var currentYRotate = rotateRoot.eulerAngles.y;

            for (var i = 0; i < countStep; i++)
            {
                // Each step turns 90 degrees further; for a card that is not opened, the last step
                // goes to an absolute -360 so it ends square.
                currentYRotate = (rotationSettings.isOpenedCard || i != countStep - 1)
                    ? currentYRotate - 90
                    : -360;

                var step = rotateRoot.DORotate(Vector3.up * currentYRotate, rotateTime90 / 2)
                    .SetEase(Ease.Linear);
                
                // For a card that is not opened, the second-to-last step ends by jumping to -270
                // and hiding the shirt, so the final 90-degree step reveals the face. With one
                // turn from 0, the steps are -90, then a snap to -270, then -360.
                if (!rotationSettings.isOpenedCard && i == countStep - 2)
                {
                   step.OnComplete(() =>
                    {
                        rotateRoot.eulerAngles = Vector2.up * -270;
                        shirtFrontRoot.gameObject.SetActive(false);
                    });
                }
                
                rotationSequence.Append(step);
            }
        }

        // Arrival effects run when the rotation finishes, not when the jump does.
        rotationSequence.OnComplete(Card_OnArrivedComplete);
    }

    public void CreateListeners(IEntity entity)
    {
        soundService = Services.sharedInstance.SoundService;
        
        cardResultEntity = (CardEntity) entity;
        cardResultEntity.AddCardPointTargetListener(this);
        cardResultEntity.AddRewardCardShowFastListener(this);

        // Money, ability and shell results each have their own appear settings.
        if (cardResultEntity.rewardCardResult.value is MoneyRewardCardResult)
        {
            rewardAppearSettings = rewardScreenData.moneyCardSettings;
        }
        else if (cardResultEntity.rewardCardResult.value is AbilityRewardCardResult)
        {
            rewardAppearSettings = rewardScreenData.abilityCardSettings;
        }
        else if (cardResultEntity.rewardCardResult.value is ShellRewardCardResult)
        {
            rewardAppearSettings = rewardScreenData.shellCardSettings;
        }
        
        // Without rotation the shirt is hidden straight away, so the card flies face-up.
        if (!rewardAppearSettings.isRotation)
        {
            shirtFrontRoot.gameObject.SetActive(false);
        }
    }

    public void DestroyListeners()
    {
        cardResultEntity.RemoveCardPointTargetListener(this, true);
        cardResultEntity.RemoveRewardCardShowFastListener(this, true);

        // Kills the tweens whose target is this transform, such as the jump, the scale and the
        // bounce.
        transform.DOKill();
    }

    public void OnPointTarget(CardEntity entity, Vector3 value)
    {
        // Starts at zero scale; the scale tween in Card_OnFight grows it to 1 during the flight.
        transform.localScale = Vector3.zero;

        jumpSequence = transform
            .DOJump(value, rewardAppearSettings.heightFlightCard, 1, rewardAppearSettings.durationFlightCard)
            .OnUpdate(Card_OnFight)
            .OnComplete(Card_OnArrivedEnd);

        // DOTween keeps a single OnComplete callback, so this replaces Card_OnArrivedEnd: without
        // rotation, both arrival steps run when the jump ends.
        if (rewardAppearSettings.isRotation == false)
        {
            jumpSequence.OnComplete(() =>
            {
                Card_OnArrivedEnd();
                Card_OnArrivedComplete();
            });
        }

        // Touch stays blocked until Card_OnArrivedEnd flags the block entity as destroyed.
        if (rewardAppearSettings.isBlockUserInput)
        {
            Contexts.sharedInstance.ui.isBlockUserTouch = true;
        }
    }

    /// <summary>
    /// Kill(true) completes before it kills, so the completion callbacks still fire. The scale and
    /// rotation tweens are null-checked because they exist only after the flight passes their
    /// thresholds.
    /// </summary>
    public void OnRewardCardShowFast(CardEntity entity)
    {
        jumpSequence.Kill(true);
        scaleTweener?.Kill(true);
        rotationSequence?.Kill(true);
    }

    private void Card_OnFight()
    {
        // Both values come from the jump's elapsed time. With a 1 s flight and a scale threshold
        // of 0.6, scaling starts at 0.6 s and lasts the remaining 0.4 s, ending when the card
        // lands.
        var flightPercent = jumpSequence.Elapsed(true) / rewardAppearSettings.durationFlightCard;
        var dutyCycle = rewardAppearSettings.durationFlightCard - jumpSequence.Elapsed(true);
        var isGreater = flightPercent >= rewardAppearSettings.rewardScale.flightPercentPath;

        if (isGreater && scaleTweener == null)
        {
            scaleTweener = transform.DOScale(1, dutyCycle);
        }

        // The rotation threshold always comes from the appear settings, even when
        // GetRotateSettings picks a shell-specific rotation.
        isGreater = flightPercent >= rewardAppearSettings.rewardRotation.flightPercentPath;

        if (!rewardAppearSettings.isRotation)
        {
            return;
        }

        // Only the remaining flight time is passed in, so the rotation ends with the landing
        // unless a custom duration is set.
        if (isGreater && rotationSequence == null)
        {
            RunRotation(dutyCycle);
        }
    }

    private void Card_OnArrivedEnd()
    {
        if (rewardAppearSettings.isBlockUserInput)
        {
            // Releases the touch block set in OnPointTarget.
            Contexts.sharedInstance.ui.blockUserTouchEntity.isDestroyed = true;
        }
        
        // No vibration while cards are shown fast.
        if (!cardResultEntity.isRewardCardShowFast)
        {
            Services.sharedInstance.VibrationService.CreateVibrationEntity(VibrationType.ImpactLight);
        }
    }

    private void Card_OnArrivedComplete()
    {
        // Money cards get no bounce, sound or shine; they only have their point target removed.
        if (!(cardResultEntity.rewardCardResult.value is MoneyRewardCardResult))
        {
            if (rewardAppearSettings.isUseBounce)
            {
                var scaleDataBounce = rewardAppearSettings.rewardBounce.scaleData;
                
                // Snaps to the indentation scale, then eases back to the target scale.
                transform.localScale = rewardAppearSettings.rewardBounce.indentation;
                transform.DOScale(scaleDataBounce.scale, scaleDataBounce.duration).SetEase(scaleDataBounce.ease);
            }

            AbilityRewardPlayShowSound(cardResultEntity.rewardCardResult.value);
            ShellRewardPlayShowSound(cardResultEntity.rewardCardResult.value);
            
            // The rare shine is destroyed after ShineRareTimeDestroy; the idle shine has no timed
            // destroy set here.
            Services.sharedInstance.VfxService.CreateVfxChestCard(VfxCardType.ShineRare, cardResultEntity, false, 0f)
                .AddUiVfxTimeToDestroy(ShineRareTimeDestroy);
            
            Services.sharedInstance.VfxService.CreateVfxChestCard(VfxCardType.ShineIdle, cardResultEntity, false, ShineIdleDelay);
        }

        // Removing the point target raises the point-target-removed event, which
        // RewardCardSequenceInfoBehaviour uses to reveal the labels.
        cardResultEntity.RemovePointTarget();
    }
}
