/*
 * Opens the daily missions popup only when internet is available and the missions service reports
 * every mission time as verified. Otherwise it shows the no-internet popup, so a failed time check
 * also lands on that popup.
 */
using UnityEngine;

public sealed class MissionsButtonBehaviour : MonoBehaviour
{
    private InternetService internetService;
    private MissionsService missionsService;

    private void Awake()
    {
        internetService = Services.sharedInstance.InternetService;
        missionsService = Services.sharedInstance.MissionsService;
    }

    public void ShowDailyMissionsPopup()
    {
        if (internetService.IsInternetAvailable && missionsService.IsAllMissionsTimeVerified)
        {
            missionsService.CreateMissionsPopup();
        }
        else
        {
            internetService.ShowNoInternetPopup();
        }
    }
}
