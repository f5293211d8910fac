// Which announcer prefab (AssetPaths.tutorialAnnouncers) a tutorial step shows.
public enum TutorialAnnouncerType {
	Default
}
