/*
 * Camera settings asset: move info for the player and killed targets, a time-scale curve used
 * before the finish, and announcer and result-screen delays.
 */
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Camera/Camera Data", fileName = "Camera Data")]
public sealed class CameraData : SerializedScriptableObject
{
	public class TimeScaleInfo
	{
		public AnimationCurve timeScaleCurve;
		public float metersBeforeFinish;
	}

	public CameraMoveInfo playerTargetMoveInfo;
	public CameraMoveInfo killedTargetMoveInfo;

	[Space]
	public TimeScaleInfo beforeFinishTimeScaleInfo;

	[Space]
	public float onPlayerTargetAliveAnnouncerDelay;
	public float onPlayerTargetKilledAnnouncerDelay;
	public float onPlayerTargetResultScreenDelay;
}
