/*
 * isEnabled starts false, so UpdateNotification ignores every call until EnableNotifications has
 * run, and DisableNotifications clears the flag and cancels everything. Each notification keeps a
 * fixed id. Schedule cancels that id before scheduling it again, so calling
 * UpdateDefaultNotifications repeatedly replaces the earlier notifications instead of adding
 * duplicates. All delays are measured from DateTime.Now at the moment of the call.
 */
using System;
using Entitas;

// Local push notifications (LLNotificationManager): a daily reminder for each of the next days and one for when the
// soonest opening chest is ready, moved into the allowed hours of the day. Times are this device's local time.
public sealed class LocalNotificationService : Service {
	const int ChestNotificationId = 1;
	/// <summary>
	/// A daily id is this value plus the day number: 101, 102 and so on. They never meet the chest
	/// id 1.
	/// </summary>
	const int FirstDailyNotificationId = 100;

	readonly IGroup<MetaEntity> openingChests;
	bool isEnabled;

	public LocalNotificationService(Contexts contexts) : base(contexts) {
		openingChests = contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.OpeningChest, MetaMatcher.TimeRemaining));
	}

	public void EnableNotifications() {
		isEnabled = true;
		UpdateDefaultNotifications();
	}

	public void DisableNotifications() {
		isEnabled = false;
		LLNotificationManager.CancelAllNotifications();
	}

	public void UpdateDefaultNotifications() {
		UpdateNotification(LocalNotificationType.Daily);
		UpdateNotification(LocalNotificationType.Chest);
	}

	public void UpdateNotification(LocalNotificationType type) {
		if (!isEnabled) {
			return;
		}
		NotificationMessagesData data = Data.NotificationsData;
		DateTime now = DateTime.Now;
		switch (type) {
			case LocalNotificationType.Daily:
				for (int day = 1; day <= data.countDailyNotifications; day++) {
					// With hours 19 and minutes 30, day 1 becomes tomorrow at 19:30 local time,
					// and the delay is that moment minus now.
					DateTime at = now.Date.AddDays(day).AddHours(data.dailyNotificationHours).AddMinutes(data.dailyNotificationMinutes);
					Schedule(FirstDailyNotificationId + day, data.GetMessage(type), at - now);
				}
				break;
			case LocalNotificationType.Chest:
				LLNotificationManager.CancelNotification(ChestNotificationId);
				float soonest = float.MaxValue;
				foreach (MetaEntity chest in openingChests) {
					soonest = Math.Min(soonest, chest.timeRemaining.value);
				}
				// With no opening chest, soonest stays at float.MaxValue and nothing is scheduled.
				// A chest already at 0 also schedules nothing, and its earlier notification stays
				// cancelled.
				if (soonest > 0 && soonest < float.MaxValue) {
					DateTime at = now.AddSeconds(soonest);
					// With min 9 and max 21: a chest ready at 07:40 moves to 09:00 the same day,
					// one ready at 22:10 moves to 09:00 the next day, and 15:00 is kept.
					if (at.Hour < data.minNotificationHour) {
						at = at.Date.AddHours(data.minNotificationHour);
					} else if (at.Hour >= data.maxNotificationHour) {
						at = at.Date.AddDays(1).AddHours(data.minNotificationHour);
					}
					Schedule(ChestNotificationId, data.GetMessage(type), at - now);
				}
				break;
		}
	}

	static void Schedule(int id, string text, TimeSpan delay) {
		LLNotificationManager.CancelNotification(id);
		LLNotificationManager.ScheduleNotification(id, string.Empty, text, delay);
	}
}
