/*
 * Sets the announcer image to the sprite configured for the bound entity's announcer type and
 * resizes the image to the sprite's native size. This happens on binding and again whenever that
 * entity's announcer changes.
 */
using Entitas;

using UnityEngine;
using UnityEngine.UI;


public class AnnouncerSpriteBehaviour : MonoBehaviour, IEventListener, IAnyAnnouncerListener
{
    [SerializeField] private Image announcer = null;

    private UiEntity announcerEntity;


    public void CreateListeners(IEntity entity)
    {
        announcerEntity = (UiEntity)entity;
        announcerEntity.AddAnyAnnouncerListener(this);

        OnAnyAnnouncer(announcerEntity, announcerEntity.announcer.type);
    }

    public void DestroyListeners()
    {
        announcerEntity.RemoveAnyAnnouncerListener(this);
    }

    public void OnAnyAnnouncer(UiEntity entity, AnnouncerType type)
    {
        // The any-announcer listener is notified for every announcer entity, so other entities are
        // ignored.
        if (announcerEntity != entity)
        {
            return;
        }

        var data = Data.Announcers.GetAnnouncerData(type);
        announcer.sprite = data.sprite;
        announcer.SetNativeSize();
    }
}
