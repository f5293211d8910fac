/*
 * Reparents every game mode entity that has a view under buttonsParent. This covers both the
 * entities present when CreateListeners runs and any added to the group later. Awake must run
 * first, since it builds the group that CreateListeners reads.
 */
using Entitas;
using UnityEngine;

public sealed class ModeSelectPopupBehaviour : MonoBehaviour, IEventListener
{
    [SerializeField]
    private RectTransform buttonsParent;

    private IViewService viewService;
    
    private IGroup<GameEntity> modesGroup;

    public void CreateListeners(Entitas.IEntity entity)
    {
        modesGroup.OnEntityAdded += ModesGroup_OnEntityAdded;

        foreach (GameEntity modeEntity in modesGroup)
        {
            SetButtonParent(modeEntity);
        }
    }

    public void DestroyListeners()
    {
        modesGroup.OnEntityAdded -= ModesGroup_OnEntityAdded;
    }

    private void Awake()
    {
        viewService = Services.sharedInstance.ViewService;
        modesGroup = Contexts.sharedInstance.game.GetGroup(GameMatcher.AllOf(GameMatcher.GameMode, GameMatcher.View));
    }

    private void SetButtonParent(GameEntity mode)
    {
        mode.ReplaceParent(buttonsParent, false);
        
        // The entity's parent component is replaced before the view service is asked to apply the
        // parent.
        viewService.SetParent(mode);
    }

    private void ModesGroup_OnEntityAdded(IGroup<GameEntity> group, GameEntity entity, int index, IComponent component)
    {
        SetButtonParent(entity);
    }
}
