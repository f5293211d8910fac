/*
 * Checks whether the device reports any network reachability and raises two kinds of UI popup
 * entity, each built by one helper as a blurred popup parented under the game's UI root.
 */
using UnityEngine;

public sealed class InternetService : Service
{
    private readonly UiContext uiContext;

    public InternetService(Contexts contexts) : base(contexts)
    {
        uiContext = contexts.ui;
    }

    public bool IsInternetAvailable
    {
        get
        {
            // Any reachability other than NotReachable counts, so this does not prove that a
            // server responds.
            var hasInternet = Application.internetReachability != NetworkReachability.NotReachable;
            return hasInternet;
        }
    }

    public void ShowNoInternetPopup()
    {
        ShowMessagePopup(PopupType.Message, "请稍后再试");
    }

    public void ShowConnectionLostPopup()
    {
        ShowMessagePopup(PopupType.ConnectionLost, "连接丢失");
    }

    private void ShowMessagePopup(PopupType actualType, string popupText)
    {
        var entity = uiContext.CreateEntity();
        entity.AddPopup(actualType);
        entity.AddAsset(Data.Assets.popups[PopupType.Message].popup);
        entity.AddText(popupText);
        entity.AddParent(SingletonMonoBehaviour<GameController>.Instance.UiRoot, false);
        entity.isBlur = true;
    }
}
