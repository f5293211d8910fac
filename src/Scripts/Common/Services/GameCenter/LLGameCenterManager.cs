/*
 * Achievement states (unlocked, revealed, hidden) and kinds (Standart or Incremental).
 */
using UnityEngine;

public enum LLAchievementState
{
    Unlocked,
    Revealed,
    Hidden
};

public enum LLAchievementType
{
    Standart,
    Incremental
};
