/*
 * Keeps every announcer UI entity that is not destroyed parented under announcerAppearRoot while
 * this listener is active. CreateListeners reparents the current members and then follows the
 * group's add and remove events. Entities leaving the group, and all members on DestroyListeners,
 * get a null parent. Each change is followed by viewService.SetParent for that entity.
 */
using Entitas;

using UnityEngine;


public class AnnouncerParentBehaviour : MonoBehaviour, IEventListener
{
    [SerializeField] private Transform announcerAppearRoot = null;

    /// <summary>
    /// Built in Awake, which has to run before CreateListeners iterates it.
    /// </summary>
    private IGroup<UiEntity> announcersGroup;

    private IViewService viewService;


    public void CreateListeners(IEntity entity)
    {
        foreach (UiEntity announcer in announcersGroup)
        {
            announcer.ReplaceParent(announcerAppearRoot, false);
            viewService.SetParent(announcer);
        }

        announcersGroup.OnEntityAdded += AnnouncersGroup_OnEntityAdded;
        announcersGroup.OnEntityRemoved += AnnouncersGroup_OnEntityRemoved;
    }

    public void DestroyListeners()
    {
        foreach (UiEntity announcer in announcersGroup)
        {
            announcer.ReplaceParent(null, false);
            viewService.SetParent(announcer);
        }

        announcersGroup.OnEntityAdded -= AnnouncersGroup_OnEntityAdded;
        announcersGroup.OnEntityRemoved -= AnnouncersGroup_OnEntityRemoved;
    }


    private void Awake()
    {
        announcersGroup = Contexts.sharedInstance.ui.GetGroup(UiMatcher.AllOf(UiMatcher.Announcer).NoneOf(UiMatcher.Destroyed));
        viewService = Services.sharedInstance.ViewService;
    }

    private void AnnouncersGroup_OnEntityAdded(IGroup<UiEntity> group, UiEntity entity, int index, IComponent component)
    {
        entity.ReplaceParent(announcerAppearRoot, false);
        viewService.SetParent(entity);
    }

    private void AnnouncersGroup_OnEntityRemoved(IGroup<UiEntity> group, UiEntity entity, int index, IComponent component)
    {
        entity.ReplaceParent(null, false);
        viewService.SetParent(entity);
    }
}
