/*
 * Shows a rarity card shirt over a shell card when the shirt event fires, and spawns a
 * rarity-specific shine effect under the shirt image. At most one shine instance is kept in
 * shellVfx: a new shirt event destroys the previous one, and DestroyListeners destroys the last.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public class ShellShirtBehaviour : MonoBehaviour, IEventListener, IShirtListener, IShirtRemovedListener
{
    
#pragma warning disable 649
    [SerializeField] private Image shirt;
#pragma warning restore 649

    protected ShellEntity shellEntity;
    private GameObject shellVfx;

    public void CreateListeners(IEntity entity)
    {
        shellEntity = (ShellEntity)entity;

        shellEntity.AddShirtListener(this);
        shellEntity.AddShirtRemovedListener(this);

        // The shirt starts hidden whatever the entity's current state; only a later shirt event
        // shows it.
        OnShirtRemoved(shellEntity);
    }

    public void DestroyListeners()
    {
        if (shellEntity.hasShirtListener) shellEntity.RemoveShirtListener(this);
        if (shellEntity.hasShirtRemovedListener) shellEntity.RemoveShirtRemovedListener(this);
        
        if (shellVfx != null)
        {
            GameObject.Destroy(shellVfx);
        }
    }

    public void OnShirt(ShellEntity entity)
    {
        // Without a Shell component there is no rarity to look up, so the event is ignored.
        if (!entity.hasShell) return;
        
        shirt.gameObject.SetActive(true);
        shirt.sprite = Data.Rarities.GetRarityData(entity.shell.value.rarityType).cardShirt;
        
        if (shellVfx != null)
        {
            UnityEngine.Object.Destroy(shellVfx);
            shellVfx = null;
        }

        CreateShellShine(shirt.transform, entity.shell.value.rarityType);
    }

    public void OnShirtRemoved(ShellEntity entity)
    {
        shirt.gameObject.SetActive(false);
    }
    
    private void CreateShellShine(Transform root, RarityType rarityType)
    {
        string path = $"{"Prefabs/"}{Data.Assets.shopCarShellShines[rarityType]}";
        GameObject vfx = Resources.Load<GameObject>(path);
        // The shine is parented to the shirt's transform, so it shows and hides along with the
        // shirt.
        shellVfx = UnityEngine.Object.Instantiate(vfx, root, false);
    }
}
