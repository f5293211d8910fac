/*
 * Fills one row's labels and toggles its divider. IsPlayer is a stored flag that this class only
 * holds.
 */
using TMPro;
using UnityEngine;

// A row of the race result table.
public sealed class CarTableRow : MonoBehaviour {
	[SerializeField]
	private TextMeshProUGUI placeLabel;
	[SerializeField]
	private TextMeshProUGUI nameLabel;
	[SerializeField]
	private TextMeshProUGUI rankDeltaLabel;
	[SerializeField]
	private GameObject divider;

	private int place;

	public bool IsPlayer { get; set; }

	public int Place {
		get { return place; }
		set {
			place = value;
			placeLabel.text = value.ToString();
		}
	}

	public void SetName(string carName) {
		nameLabel.text = carName;
	}

	public void SetRankDelta(int delta) {
		// The format sets the sign explicitly: 5 shows "+5", -3 shows "-3", and 0 uses the first
		// section and shows "+0".
		rankDeltaLabel.text = delta.ToString("+0;-#");
	}

	public void SetDividerActive(bool isActive) {
		divider.SetActive(isActive);
	}
}
