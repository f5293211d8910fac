/*
 * Inspector-serializable bundle of an alert object, a count text and a bounce flag.
 */
using System;
using TMPro;
using UnityEngine;

[Serializable]
public sealed class GameNotification {
	public GameObject alert;
	public TextMeshProUGUI countNotifications;
	public bool isBounce;
}
