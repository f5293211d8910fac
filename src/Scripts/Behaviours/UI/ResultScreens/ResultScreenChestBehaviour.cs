/*
 * When the listeners are created and a result-screen chest entity exists, sets the icon for the
 * chest type its giver grants in the current league; otherwise the image is left as it is.
 */
using static Data;
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public class ResultScreenChestBehaviour : MonoBehaviour, IEventListener {

	[SerializeField]
	private Image chestImage;

	#region IEventListener

	public void CreateListeners(IEntity entity) {
		MetaEntity resultChestObserver = Contexts.sharedInstance.meta.resultScreenChestEntity;

		if (resultChestObserver != null) {
			ChestType chestType = Chests.GetChestGiverData(resultChestObserver.resultScreenChest.chestGiverID).ChestTypeByCurrentLeague;

			chestImage.sprite =  Chests.GetChestIcon(chestType);
		}
	}

	public void DestroyListeners() {
	}

	#endregion
}
