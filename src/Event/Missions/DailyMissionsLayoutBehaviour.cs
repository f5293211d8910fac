using Entitas;
using UnityEngine;

// The daily missions popup: the mission cells and the daily reward that it handles go under its root.
public sealed class DailyMissionsLayoutBehaviour : MonoBehaviour, IEventListener, IMissionAnyUiHandlerListener
{
    [SerializeField]
    private Transform root;

    private UiEntity uiEntity;
    private MissionEntity missionListener;

    public void CreateListeners(IEntity entity)
    {
        uiEntity = (UiEntity) entity;

        missionListener = Contexts.sharedInstance.mission.CreateEntity();
        missionListener.AddMissionAnyUiHandlerListener(this);
    }

    public void DestroyListeners()
    {
        missionListener.Destroy();
    }

    public void OnAnyUiHandler(MissionEntity entity, UiEntity handler)
    {
        if (!entity.hasView || !uiEntity.Equals(handler))
        {
            return;
        }

        entity.view.value.SetParent(root, false);
    }
}
