using UnityEngine;
using UnityEngine.UI;


public class CharacterSelection : MonoBehaviour {

	// Shows the chosen level on the character screen
	public Text levelText;

	// LevelController calls this each time the character screen opens,
	// after it saves "LevelCount", so the text shows the new choice.
	public void Start() {
		levelText.text = "Level " + PlayerPrefs.GetInt("LevelCount");
	}
}
