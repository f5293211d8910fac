/*
 * Colours a shell card's frame by rarity. Once CreateListeners has registered on the shell entity,
 * each Shell change on that entity looks up the rarity data and pushes its gradient and background
 * colours into the two border images.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

public class ShellBorderBehaviour : MonoBehaviour, IEventListener, IAnyShellListener
{

    [SerializeField] private Image border = null;
    [SerializeField] private Image borderBack = null;

    private ShellEntity shellEntity;

    public virtual void CreateListeners(IEntity entity)
    {
        shellEntity = (ShellEntity)entity;
        shellEntity.AddAnyShellListener(this);
    }

    public void DestroyListeners()
    {
        if (shellEntity.hasAnyShellListener) shellEntity.RemoveAnyShellListener(this);
    }

    public void OnAnyShell(ShellEntity entity, Shell value)
    {
        // Any-shell events arrive for every shell entity, so events about other shells are dropped
        // here.
        if (!shellEntity.Equals(entity)) return;

        RarityData rarityData = Data.Rarities.GetRarityData(value.rarityType);
        GradientMeshEffect gradientMeshEffect = border.GetComponent<GradientMeshEffect>();
        gradientMeshEffect.TopColor = rarityData.gradientColorTop;
        gradientMeshEffect.BottomColor = rarityData.gradientColorBottom;
        borderBack.color = rarityData.backColor;
    }
}
