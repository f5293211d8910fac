/*
 * Supplies a boss's shell data: an assigned single shell takes precedence, otherwise the array
 * entry at an index kept in the prefs service under "random_boss" (default 0) is used.
 * RegenerateBossShell sets that index to a random entry other than the current one.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;
using Random = UnityEngine.Random;

[CreateAssetMenu(fileName = "Boss_level", menuName = "Data/Bot/Boss/Boss")]
public sealed class Boss : SerializedScriptableObject
{
    [SerializeField] private BossShellData bossShell;
    [HideIf("bossShell", null, true), SerializeField]
    private BossShellData[] bossShells;
    
    private const string RandomBoss = "random_boss";

    public int RandomBossIndex
    {
        get => Services.sharedInstance.PrefsService.GetInt(RandomBoss, 0);
        set => Services.sharedInstance.PrefsService.SetInt(RandomBoss, value);
    }

    public BossShellData BossShellData => bossShell == null ? bossShells[RandomBossIndex] : bossShell;
    
    public void RegenerateBossShell()
    {
        if (bossShell == null && bossShells.Length > 1)
        {
            var tmpArray = bossShells.RemoveAt(RandomBossIndex);
            var tmpBossShellData = tmpArray.RandomObject();
            // IndexOf searches the full array, and a duplicate entry maps to its first occurrence,
            // which can be the current index again.
            RandomBossIndex = Array.IndexOf(bossShells, tmpBossShellData);
        }
    }
}
