/// <summary>
/// Sound categories; SoundGroupsInitSystem creates one group for each value here.
/// </summary>
public enum SoundCategoryType {
	Sound,
	Music
}
