/*
 * Holds a bounce delay in seconds and two ScaleData settings for scaling notifications up and
 * down.
 */
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "GameNotificationsData", menuName = "Data/Notifications/Game Notifications Data")]
public sealed class GameNotificationsData : SerializedScriptableObject
{
	public float secondsToBounce;
	
	public ScaleData scaleUpNotification;
	public ScaleData scaleDownNotification;
}
