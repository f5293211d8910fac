/*
 * Local notification settings: message texts per notification type, a daily count, an allowed hour
 * range, and a daily hour and minute.
 */
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "NotificationMessagesData", menuName = "Data/Notifications/Notification Messages Data")]
public sealed class NotificationMessagesData : SerializedScriptableObject
{
	[TitleGroup("Count daily notifications")] public int countDailyNotifications;
	
	[PropertySpace(SpaceBefore = 8)] public Dictionary<LocalNotificationType, List<string>> messages;

	[TitleGroup("Range receive notifications")]
	public int minNotificationHour = 10;
	public int maxNotificationHour = 23;

	[TitleGroup("Time receive daily notifications")]
	public int dailyNotificationHours = 10;
	public int dailyNotificationMinutes = 30;

	/// <summary>
	/// Random.Range with ints excludes its upper bound, so every message in the list can be picked.
	/// A missing type or an empty list throws.
	/// </summary>
	public string GetMessage(LocalNotificationType localNotification)
	{
		return messages[localNotification][Random.Range(0, messages[localNotification].Count)];
	}
}
