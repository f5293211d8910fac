/*
 * Shows a shell's rarity as one of five fixed display names, coloured with the rarity's top
 * gradient colour. It refreshes on each Shell change of the bound entity.
 */
using System;
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ShellRarityBehaviour : MonoBehaviour, IEventListener, IAnyShellListener
{

#pragma warning disable 649
    [SerializeField] private TextMeshProUGUI label;
#pragma warning restore 649

    protected ShellEntity shellEntity;

    public virtual void CreateListeners(IEntity entity)
    {
        shellEntity = (ShellEntity) entity;
        shellEntity.AddAnyShellListener(this);
    }

    public void DestroyListeners()
    {
        if (shellEntity.hasAnyShellListener) shellEntity.RemoveAnyShellListener(this);
    }

    public void OnAnyShell(ShellEntity entity, Shell value)
    {
        if (!shellEntity.Equals(entity)) return;

        RarityData data = Data.Rarities.GetRarityData(value.rarityType);
        string[] names = { "普通", "不常见", "罕见", "史诗", "传奇" };
        Debug.LogError("1111111111 = " + data.name);
        // The rarity data's name is parsed back into a RarityType, and that enum's integer value
        // picks the entry. The order of RarityType must therefore match the order of the names,
        // and Enum.Parse throws if the name matches no member.
        int rarity = (int) Enum.Parse(typeof(RarityType), data.name);
        label.text = names[rarity];
        label.color = data.gradientColorTop;
    }
}
