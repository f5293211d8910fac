// The tutorials: the first-time ones are played in the order of TutorialData.sequence (FirstRace is the scripted first race,
// keyed in AssetPaths.tutorialScenarios); the others are started by their systems.
public enum TutorialType {
	None,
	FirstRace,
	NewShell,
	RedundantShells,
	ShellDusting,
	ShellDustButton,
	Pursuit,
	Boss
}
