/*
 * Inspector-edited configuration for announcers. It maps each AnnouncerType to its AnnouncerData,
 * holds bounce and blocking timings, and keeps a killstreak table that two lookups read.
 * GetKillstreakAnnouncer and GetKillstreakDuration scan that table in array order, so the ranges
 * they treat as a band depend on how the entries are ordered in the asset.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(fileName = "AnnouncersData", menuName = "Data/Announcers/Announcers Data")]
  public class AnnouncersData : SerializedScriptableObject
  {
    public Dictionary<AnnouncerType, AnnouncerData> announcers;
    [Space]
    public float initScaleHitAnnouncer;
    public ScaleData hitBounceAnnouncer;
    public float delayBounceAnnouncer;
    [Space]
    [SerializeField]
    [TableList(AlwaysExpanded = true)]
    private AnnouncersData.KillstreakDef[] killstreaks;
    public float blockTime = 2f;

    /// <summary>
    /// Uses the dictionary indexer, so a type with no entry throws KeyNotFoundException instead of
    /// returning null.
    /// </summary>
    public AnnouncerData GetAnnouncerData(AnnouncerType announcerType) => this.announcers[announcerType];

    /// <summary>
    /// Matches the streak exactly against any entry, or against the last entry when the streak is
    /// at or above its value. With entries 2, 3, 5, a streak of 4 returns null and a streak of 7
    /// returns the last entry's announcer. An empty table returns null.
    /// </summary>
    public AnnouncerType? GetKillstreakAnnouncer(int streakValue)
    {
      AnnouncerType? killstreakAnnouncer = new AnnouncerType?();
      for (var index = 0; index < killstreaks.Length && !killstreakAnnouncer.HasValue; ++index)
      {
        if (streakValue == killstreaks[index].streakValue ||
            index == killstreaks.Length - 1 && streakValue >= killstreaks[index].streakValue)
          killstreakAnnouncer = new AnnouncerType?(killstreaks[index].announcerType);
      }

      return killstreakAnnouncer;
    }

    /// <summary>
    /// Finds the band containing the streak: entry i qualifies when the streak is at least its
    /// value (the first entry always qualifies on that test) and is below entry i+1's value, or i
    /// is last. With entries 2, 3, 5, a streak of 4 gives the second entry's duration, and a streak
    /// of 1 gives the first.
    /// </summary>
    public float GetKillstreakDuration(int streakValue)
    {
      KillstreakDef killstreakDef = null;
      for (var index = 0; index < killstreaks.Length && killstreakDef == null; ++index)
      {
        if (streakValue >= killstreaks[index].streakValue || index == 0)
        {
          if (index == killstreaks.Length - 1 || streakValue < killstreaks[index + 1].streakValue)
            killstreakDef = killstreaks[index];
        }
      }

      return killstreakDef.duration;
    }

    [InlineProperty]
    private class KillstreakDef
    {
      [MinValue(1.0)]
      public int streakValue;
      public AnnouncerType announcerType;
      [MinValue(0.0)]
      public float duration;
    }
  }
