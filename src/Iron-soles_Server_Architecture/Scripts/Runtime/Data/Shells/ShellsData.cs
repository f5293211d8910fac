/*
 * Asset bundling the shell generation, upgrade and storage data assets so they can be reached
 * through one reference.
 */
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(fileName = "Shells Data", menuName = "Data/Shells/Shells Data")]
public sealed class ShellsData : SerializedScriptableObject
{
    public ShellGenerationData   Generation;
    public ShellsUpgradeData     Upgrade;
    public ShellsStorageData     Storage;
}
