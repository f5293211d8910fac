/*
 * Serializable settings for how a reward card appears, grouped into inspector tabs for flight,
 * scale, rotation and bounce.
 */
using Sirenix.OdinInspector;
using UnityEngine;

[System.Serializable]
public class RewardAppearSettings
{
    #region Flight

    [TabGroup("CardSettings", "Flight")]
    public bool isBlockUserInput;

    [TabGroup("CardSettings", "Flight")]
    public float heightFlightCard;

    [TabGroup("CardSettings", "Flight")]
    public float durationFlightCard;

    #endregion

    #region Appear Scale

    [TabGroup("CardSettings", "AppearScale")]
    [HideLabel]
    public RewardScale rewardScale;

    #endregion

    #region Rotation

    /// <summary>
    /// rewardRotation is displayed only while this is true; isUseBounce controls the display of
    /// rewardBounce the same way.
    /// </summary>
    [TabGroup("CardSettings", "Rotation")]
    public bool isRotation;

    [TabGroup("CardSettings", "Rotation")]
    [ShowIf("isRotation", true)]
    [HideLabel]
    public RewardRotation rewardRotation;

    #endregion

    #region Bounce

    [TabGroup("CardSettings", "Bounce")]
    public bool isUseBounce;

    [TabGroup("CardSettings", "Bounce"), ShowIf("isUseBounce", true)]
    [HideLabel]
    public RewardBounce rewardBounce;

    #endregion
}
