/// <summary>
/// Kinds of setting: sounds, music, vibration and notification, numbered 1 to 4.
/// </summary>
public enum SettingsType {
    Sounds = 1,
    Music = 2,
    Vibration = 3,
    Notification = 4
}
