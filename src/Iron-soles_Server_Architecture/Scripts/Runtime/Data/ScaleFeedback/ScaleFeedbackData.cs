/*
 * Asset with the ease, target scale and duration for a feedback scale tween.
 */
using DG.Tweening;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(fileName = "ScaleFeedbackData", menuName = "Data/ScaleFeedbacks/Scale Feedback Data", order = 0)]
public class ScaleFeedbackData : SerializedScriptableObject
{
    public Ease ease;
    public float toScale;
    public float durationScale;
}
