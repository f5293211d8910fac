/// <summary>
/// Kinds of tutorial step. Announcer steps show a TutorialAnnouncerType prefab.
/// </summary>
public enum TutorialStepType {
	None,
	Announcer,
	UseCard,
	LockAllCards,
	Finish
}
