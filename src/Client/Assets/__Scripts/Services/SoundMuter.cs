using System.Collections.Generic;
using Entitas;

// Mutes every sound group (while a video ad plays) and gives back only the groups it muted itself.
public sealed class SoundMuter
{
	private readonly IGroup<SoundEntity> soundGroups;
	private readonly List<SoundEntity> mutedGroups;

	public SoundMuter(Contexts contexts)
	{
		soundGroups = contexts.sound.GetGroup(SoundMatcher.SoundGroup);
		mutedGroups = new List<SoundEntity>();
	}

	public void Mute()
	{
		foreach (SoundEntity group in soundGroups.GetEntities())
		{
			if (!group.isSoundMuted)
			{
				group.isSoundMuted = true;
				group.Retain(this);
				mutedGroups.Add(group);
			}
		}
	}

	public void UnMute()
	{
		foreach (SoundEntity group in mutedGroups)
		{
			if (group.isEnabled)
			{
				group.isSoundMuted = false;
			}
			group.Release(this);
		}
		mutedGroups.Clear();
	}
}
