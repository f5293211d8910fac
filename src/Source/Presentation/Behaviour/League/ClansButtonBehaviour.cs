/*
 * On each enable, shows the clans button as active or locked by whether the clans league link is
 * claimed. When locked, the button and its scale feedback are off, and the label shows in Roman
 * numerals the league for the link's rank value.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public sealed class ClansButtonBehaviour : MonoBehaviour {
	
	[Space]
	[SerializeField] private GameObject activeRoot;

	[SerializeField] private GameObject inactiveRoot;
	[SerializeField] private TextMeshProUGUI inactiveLabel;
	[SerializeField] private Button button;

	private void OnEnable() {
		LeagueLink link = Data.Rank.ClansLink;
		bool isConstructed = link.IsClaimed;
		
		activeRoot.SetActive(isConstructed);
		inactiveRoot.SetActive(!isConstructed);
		button.interactable = isConstructed;
		button.GetComponent<ButtonScaleBehaviour>().enabled = isConstructed;
		if (!isConstructed) {
			int leagueNumber = Services.sharedInstance.RankService.GetLeagueForRank(link.actualValue);
			inactiveLabel.text = $"等级 {RankRibbonBehaviour.ToRoman(leagueNumber)} 解锁";
		}
	}
}
