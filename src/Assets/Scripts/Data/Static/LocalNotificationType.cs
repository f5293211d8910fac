/// <summary>
/// Kinds of local notification: daily or chest.
/// </summary>
public enum LocalNotificationType {
    Daily,
    Chest
}
