/*
 * Flag-only entity contract: isAdsRequested is toggled through a get/set property with no value.
 */
using UnityEngine;

public interface IAdsRequestedEntity {
    bool isAdsRequested { get; set; }
}
