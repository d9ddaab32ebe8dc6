using UnityEngine;


public class IAPManager : MonoBehaviour {

	// The app store's product that unlocks every level
	public const string unlockLevels = "unlock_levels";

	// LevelController calls this when a chosen level is still locked.
	public void PurchaseUnlockLevels() {

		if (!AppStore.Buy(unlockLevels)) {
			Debug.Log("Purchase of " + unlockLevels + " did not go through");
			return;
		}

		// LevelController reads "level1" to "level49": each opens the next level
		// and shows its unlock marker the next time Start runs.
		for (int level = 1; level <= 49; level++)
			PlayerPrefs.SetInt("level" + level, 1);
	}
}
