/*
 * Creates every GameObject that LevelController's fields point at, each in the active state it has
 * when the level screen first loads, and returns the controller without calling Start. Each call
 * makes a fresh set of objects, so runs and tests never share them, though they still share the
 * saved prefs file.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


// Builds the level-selection screen's objects as the scene wires them into LevelController.
public static class Scene {

	static GameObject Make(string name, bool active) {
		GameObject gameObject = new GameObject(name);
		gameObject.SetActive(active);
		return gameObject;
	}

	public static LevelController Build() {

		GameObject screen = new GameObject("LevelController");
		// The AudioSource is added before the controller, so a GetComponent<AudioSource> on the
		// controller's own object finds one.
		screen.AddComponent<AudioSource>();
		LevelController level = screen.AddComponent<LevelController>();

		level.LevelSelection = Make("LevelSelection", true);
		level.MainMenu = Make("MainMenu", false);
		level.MainBg = Make("MainBg", false);
		level.CharacterSelection = Make("CharacterSelection", false);
		level.leftButton = Make("leftButton", true);
		level.rightButton = Make("rightButton", true);
		level.chapter1 = Make("chapter1", true);
		level.chapter2 = Make("chapter2", false);
		level.chapter3 = Make("chapter3", false);
		level.chapter4 = Make("chapter4", false);
		level.chapter5 = Make("chapter5", false);
		// Arrays are zero-based, so lock n and unlock n sit at index n-1. All 49 locks start shown
		// and all 49 unlock markers hidden.
		level.locks = Enumerable.Range(1, 49).Select(n => Make("lock" + n, true)).ToArray();
		level.unlock = Enumerable.Range(1, 49).Select(n => Make("unlock" + n, false)).ToArray();

		level.charSelect = level.CharacterSelection.AddComponent<CharacterSelection>();
		// The Text sits on the character screen's own object, so it keeps whatever
		// CharacterSelection last wrote, even while hidden.
		level.charSelect.levelText = level.CharacterSelection.AddComponent<Text>();
		level.iapScript = new GameObject("IAPManager").AddComponent<IAPManager>();
		return level;
	}
}
