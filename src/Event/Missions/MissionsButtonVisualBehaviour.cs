/*
 * Decides once, in Awake, whether the missions button shows its active look. It adds one for a
 * fulfilled daily reward to the completed mission count; for example, zero missions plus a
 * fulfilled reward gives 1, so the active root shows.
 */
using UnityEngine;

public sealed class MissionsButtonVisualBehaviour : MonoBehaviour
{
    [SerializeField] private RectTransform activeRoot;
    [SerializeField] private RectTransform inactiveRoot;

    private void Awake()
    {
        var missionsService = Services.sharedInstance.MissionsService;

        var completedCount = missionsService.CompletedMissionsCount + (missionsService.IsDailyRewardFullfilled ? 1 : 0);
        activeRoot.gameObject.SetActive(completedCount > 0);
        inactiveRoot.gameObject.SetActive(completedCount == 0);
    }
}
