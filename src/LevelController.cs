/*
 * Drives a level-select screen: it shows which levels have been cleared, pages between five
 * chapter panels, and either starts a chosen level or offers a purchase. Start reads integer flags
 * named "level1" to "level49" from PlayerPrefs and swaps a lock object for an unlock object at the
 * matching array slot. OnLeft and OnRight move one chapter panel at a time and toggle the arrow
 * buttons at either end. Each OnLevelN handler checks the flag of the level before it. If that
 * flag is 1, it stores N under "LevelCount", swaps the level panel for the character panel and
 * runs the character screen's Start; otherwise it asks the purchase component to unlock levels.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Holds no game progress of its own: every unlock check reads PlayerPrefs at the moment it runs,
/// so a flag saved elsewhere takes effect on the next button press, while the lock icons only
/// refresh when Start runs.
/// </summary>
public class LevelController : MonoBehaviour {

	public AudioClip clickSound;
	/// <summary>
	/// Filled by GetComponent in Start and again at the top of every button handler, so it always
	/// points at the AudioSource on this same GameObject, or null if there is none.
	/// </summary>
	private AudioSource audioSource;

	// All Variable Slot
	public GameObject CharacterSelection;
	/// <summary>
	/// Panel hidden when a level is entered through an OnLevelN handler or when the back button is
	/// pressed.
	/// </summary>
	public GameObject LevelSelection;
	/// <summary>
	/// Shown again by OnBackLevel together with MainBg; nothing in this class hides it.
	/// </summary>
	public GameObject MainMenu;
	public GameObject MainBg;
	/// <summary>
	/// Hidden in Start on the assumption that the screen opens on chapter1, where there is no
	/// earlier page; OnRight shows it again when leaving chapter1.
	/// </summary>
	public GameObject leftButton;
	/// <summary>
	/// Hidden by OnRight on reaching chapter5 and shown again by OnLeft when leaving chapter5;
	/// Start does not change it, so the scene must begin with it active.
	/// </summary>
	public GameObject rightButton;
	/// <summary>
	/// The five chapter panels act as pages. OnLeft and OnRight expect exactly one of them to be
	/// active, and test them in a fixed order to find the current page.
	/// </summary>
	public GameObject chapter1;
	public GameObject chapter2;
	public GameObject chapter3;
	public GameObject chapter4;
    public GameObject chapter5;
    /// <summary>
    /// Slot i pairs with the PlayerPrefs key "level" + (i + 1). For example, locks[0] goes with
    /// "level1" and locks[48] with "level49", so Start needs at least 49 entries or it throws
    /// IndexOutOfRangeException when that key is 1.
    /// </summary>
    public GameObject[] locks;
    /// <summary>
    /// Parallel to locks with the same indexing. Each slot is switched on at the same moment its
    /// lock is switched off, so both arrays need at least 49 entries.
    /// </summary>
    public GameObject[] unlock;
    /// <summary>
    /// Its Start method is called directly by every successful OnLevelN handler, after the
    /// character panel has been activated.
    /// </summary>
    public CharacterSelection charSelect;
    /// <summary>
    /// Fallback for every OnLevelN handler except OnLevel1: PurchaseUnlockLevels is called whenever
    /// the preceding level's flag is not exactly 1.
    /// </summary>
    public IAPManager iapScript;

    /// <summary>
    /// Public, so it can be run again from outside to refresh the icons. It only ever reveals
    /// unlocks and never re-locks a slot, so a slot already shown as unlocked stays that way even
    /// if its key is later cleared.
    /// </summary>
    public void Start() {
		// Start assumes chapter1 is the page on display. If another chapter panel is active in the
		// scene, this still hides the left arrow until OnRight shows it again.
		leftButton.SetActive (false);

		audioSource = GetComponent <AudioSource>();

        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install leaves every slot as
        // the scene set it. Only the exact value 1 counts as unlocked; a stored 2 or -1 does not.
        if (PlayerPrefs.GetInt("level1") == 1)
        {
            // Changes only the two objects at this index. Any value other than 1 skips both lines,
            // so neither object is touched.
            locks[0].SetActive(false);
            unlock[0].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level2") == 1)
        {
            locks[1].SetActive(false);
            unlock[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level3") == 1)
        {
            locks[2].SetActive(false);
            unlock[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level4") == 1)
        {
            locks[3].SetActive(false);
            unlock[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level5") == 1)
        {
            locks[4].SetActive(false);
            unlock[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level6") == 1)
        {
            locks[5].SetActive(false);
            unlock[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level7") == 1)
        {
            locks[6].SetActive(false);
            unlock[6].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level8") == 1)
        {
            locks[7].SetActive(false);
            unlock[7].SetActive(true);
        }
        if (PlayerPrefs.GetInt("level9") == 1)
        {
            locks[8].SetActive(false);
            unlock[8].SetActive(true);
        }

        // Worked case: if "level10" holds 1, locks[9] is hidden and unlock[9] shown. The same key
        // also lets OnLevel11 through its gate, so one stored flag drives both the icon here and
        // the next level's access.
        if (PlayerPrefs.GetInt("level10") == 1)
        {
            locks[9].SetActive(false);
            unlock[9].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level11") == 1)
        {
            locks[10].SetActive(false);
            unlock[10].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level12") == 1)
        {
            locks[11].SetActive(false);
            unlock[11].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level13") == 1)
        {
            locks[12].SetActive(false);
            unlock[12].SetActive(true);
        }

        // The checks are independent and run in sequence, so gaps are allowed. With "level14" at 1
        // and "level13" at 0, slot 13 shows unlocked while slot 12 stays locked.
        if(PlayerPrefs.GetInt("level14") == 1)
        {
            locks[13].SetActive(false);
            unlock[13].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level15") == 1)
        {
            locks[14].SetActive(false);
            unlock[14].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level16") == 1)
        {
            locks[15].SetActive(false);
            unlock[15].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level17") == 1)
        {
            locks[16].SetActive(false);
            unlock[16].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level18") == 1)
        {
            locks[17].SetActive(false);
            unlock[17].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level19") == 1)
        {
            locks[18].SetActive(false);
            unlock[18].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level20") == 1)
        {
            locks[19].SetActive(false);
            unlock[19].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level21") == 1)
        {
            locks[20].SetActive(false);
            unlock[20].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level22") == 1)
        {
            locks[21].SetActive(false);
            unlock[21].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level23") == 1)
        {
            locks[22].SetActive(false);
            unlock[22].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level24") == 1)
        {
            locks[23].SetActive(false);
            unlock[23].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level25") == 1)
        {
            locks[24].SetActive(false);
            unlock[24].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level26") == 1)
        {
            locks[25].SetActive(false);
            unlock[25].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level27") == 1)
        {
            locks[26].SetActive(false);
            unlock[26].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level28") == 1)
        {
            locks[27].SetActive(false);
            unlock[27].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level29") == 1)
        {
            locks[28].SetActive(false);
            unlock[28].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level30") == 1)
        {
            locks[29].SetActive(false);
            unlock[29].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level31") == 1)
        {
            locks[30].SetActive(false);
            unlock[30].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level32") == 1)
        {
            locks[31].SetActive(false);
            unlock[31].SetActive(true);
        }

        if(PlayerPrefs.GetInt("level33") == 1)
        {
            locks[32].SetActive(false);
            unlock[32].SetActive(true);
        }

        // The index is always one less than the number in the key, so adding a level means adding
        // both a key check here and an array slot in the inspector.
        if (PlayerPrefs.GetInt("level34") == 1)
        {
            locks[33].SetActive(false);
            unlock[33].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level35") == 1)
        {
            locks[34].SetActive(false);
            unlock[34].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level36") == 1)
        {
            locks[35].SetActive(false);
            unlock[35].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level37") == 1)
        {
            locks[36].SetActive(false);
            unlock[36].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level38") == 1)
        {
            locks[37].SetActive(false);
            unlock[37].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level39") == 1)
        {
            locks[38].SetActive(false);
            unlock[38].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level40") == 1)
        {
            locks[39].SetActive(false);
            unlock[39].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level41") == 1)
        {
            locks[40].SetActive(false);
            unlock[40].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level42") == 1)
        {
            locks[41].SetActive(false);
            unlock[41].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level43") == 1)
        {
            locks[42].SetActive(false);
            unlock[42].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level44") == 1)
        {
            locks[43].SetActive(false);
            unlock[43].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level45") == 1)
        {
            locks[44].SetActive(false);
            unlock[44].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level46") == 1)
        {
            locks[45].SetActive(false);
            unlock[45].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level47") == 1)
        {
            locks[46].SetActive(false);
            unlock[46].SetActive(true);
        }

        if (PlayerPrefs.GetInt("level48") == 1)
        {
            locks[47].SetActive(false);
            unlock[47].SetActive(true);
        }

        // Last key read here is "level49". Keys above that are never checked by Start, although
        // OnLevel50 below still reads "level49" as its gate.
        if (PlayerPrefs.GetInt("level49") == 1)
        {
            locks[48].SetActive(false);
            unlock[48].SetActive(true);
        }

    }

	// This function called when back button
	// pressed in Level Selection Screen
	public void OnBackLevel(){

		// Refreshes the cached AudioSource reference; no other code in this handler uses it.
		audioSource = GetComponent <AudioSource>();

		// Turns the level panel off before bringing back the main menu and its background. The
		// chapter page and arrow buttons are left as they were, so reopening the level panel shows
		// the same page.
		LevelSelection.SetActive (false);
		MainBg.SetActive (true);
		MainMenu.SetActive (true);
	}


	// This function called when Left button pressed
	// to switch the chapter in Level Selection Screen
	public void OnLeft(){

		audioSource = GetComponent <AudioSource>();

        // Tests chapters in ascending order and acts on the first active one. With chapter1
        // active, or with no chapter active (for example while LevelSelection is off, since
        // activeInHierarchy then reports false), no branch runs and the call does nothing.
        if (chapter2.activeInHierarchy) {

			chapter1.SetActive (true);
			chapter2.SetActive (false);
			// Moving back to the first page hides the left arrow, mirroring what Start does.
			leftButton.SetActive (false);

		}else if (chapter3.activeInHierarchy) {

			// Middle pages only swap panels; neither arrow button changes here, because both are
			// already visible between the first and last pages.
			chapter3.SetActive (false);
			chapter2.SetActive (true);

		}else if (chapter4.activeInHierarchy) {

			chapter4.SetActive (false);
			chapter3.SetActive (true);
        }
        else if (chapter5.activeInHierarchy)
        {
            chapter5.SetActive(false);
            chapter4.SetActive(true);
            // Leaving the last page brings back the right arrow that OnRight hid on arrival at
            // chapter5.
            rightButton.SetActive(true);
        }
	}

	// This function called when Right button pressed
	// to switch the chapter in Level Selection Screen
	public void OnRight(){

		audioSource = GetComponent <AudioSource>();

        // Mirror of OnLeft, also testing chapters in ascending order. With chapter5 active no
        // branch matches, so pressing right on the last page is a no-op even if the right arrow is
        // visible.
        if (chapter1.activeInHierarchy){

			chapter1.SetActive (false);
			chapter2.SetActive (true);
			// Leaving the first page is the only place in OnRight where the left arrow is shown
			// again.
			leftButton.SetActive (true);

		}else if (chapter2.activeInHierarchy) {
			
			chapter2.SetActive (false);
			chapter3.SetActive (true);
		}
		else if (chapter3.activeInHierarchy){

			// Like the other middle steps, this only moves the active page forward by one; arrow
			// state is untouched.
			chapter3.SetActive (false);
			chapter4.SetActive (true);

        }
        else if (chapter4.activeInHierarchy) {
			
			chapter4.SetActive (false);
			chapter5.SetActive (true);
			// Reaching the final page hides the right arrow; OnLeft restores it when stepping back
			// to chapter4.
			rightButton.SetActive (false);
		}


	}

    /// <summary>
    /// Level 1 has no gate and never reaches the purchase path, so it can always be started.
    /// </summary>
    public void OnLevel1() {

        audioSource = GetComponent<AudioSource>();

        // Stored before the panel swap and before charSelect.Start, so the chosen number is
        // already in PlayerPrefs when the character screen begins.
        PlayerPrefs.SetInt("LevelCount", 1);
        LevelSelection.SetActive(false);
        // The character panel is activated before its Start is called by hand, so that code runs
        // with its panel already active.
        CharacterSelection.SetActive(true);
        // A direct method call, not Unity's lifecycle, so it runs again on every level pick, in
        // addition to any automatic call Unity made when the component first became active.
        charSelect.Start();
    }

    /// <summary>
    /// Pattern shared by every OnLevelN from here on: level N is playable only when "level" + (N -
    /// 1) equals 1. In any other case the level and character panels stay as they are, and only the
    /// purchase request happens.
    /// </summary>
    public void OnLevel2()
    {

        audioSource = GetComponent<AudioSource>();

        // Worked case: with "level1" at 1, "LevelCount" becomes 2 and the character screen opens.
        // With "level1" missing, GetInt returns 0 and the purchase path is taken instead.
        if (PlayerPrefs.GetInt("level1")==1) {
            PlayerPrefs.SetInt("LevelCount", 2);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();

    }

    public void OnLevel3()
    {

        audioSource = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("level2")== 1) {
            // The stored number is always the handler's own level, one higher than the key just
            // checked.
            PlayerPrefs.SetInt("LevelCount", 3);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();


    }

    public void OnLevel4()
    {

        audioSource = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("level3")==1) {
            PlayerPrefs.SetInt("LevelCount", 4);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();

        }
        else
            iapScript.PurchaseUnlockLevels();


    }

    public void OnLevel5()
    {

        audioSource = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("level4")==1) { 
        PlayerPrefs.SetInt("LevelCount", 5);
        LevelSelection.SetActive(false);
        CharacterSelection.SetActive(true);
        charSelect.Start();

        }
        else
            iapScript.PurchaseUnlockLevels();

    }

    public void OnLevel6()
    {

        audioSource = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("level5")==1) { 
        PlayerPrefs.SetInt("LevelCount", 6);
        LevelSelection.SetActive(false);
        CharacterSelection.SetActive(true);
        charSelect.Start();
        }

        else
            iapScript.PurchaseUnlockLevels();

    }

    public void OnLevel7()
    {

        audioSource = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("level6")==1) { 
        PlayerPrefs.SetInt("LevelCount", 7);
        LevelSelection.SetActive(false);
        CharacterSelection.SetActive(true);
        charSelect.Start();

        }
        else
            iapScript.PurchaseUnlockLevels();

    }

    public void OnLevel8()
    {

        audioSource = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("level7")==1) { 
        PlayerPrefs.SetInt("LevelCount", 8);
        LevelSelection.SetActive(false);
        CharacterSelection.SetActive(true);
        charSelect.Start();

        }
        else
            iapScript.PurchaseUnlockLevels();

    }

    public void OnLevel9()
    {

        audioSource = GetComponent<AudioSource>();

        // Gate for level 9 is the "level8" flag; "LevelCount" is left unchanged on the purchase
        // branch, so a later screen reading it still sees the last level that actually started.
        if (PlayerPrefs.GetInt("level8")==1) {
        PlayerPrefs.SetInt("LevelCount", 9);
        LevelSelection.SetActive(false);
        CharacterSelection.SetActive(true);
        charSelect.Start();

          }
                else
                    iapScript.PurchaseUnlockLevels();
        

    }

    public void OnLevel10()
    {

        audioSource = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("level9")==1) { 
        PlayerPrefs.SetInt("LevelCount", 10);
        LevelSelection.SetActive(false);
        CharacterSelection.SetActive(true);
        charSelect.Start();

        }
        else
            iapScript.PurchaseUnlockLevels();

    }

    public void OnLevel11()
    {
        audioSource = GetComponent<AudioSource>();

        // From here on, keys with two-digit numbers follow the same off-by-one rule: OnLevel11
        // reads "level10".
        if(PlayerPrefs.GetInt("level10") == 1)
        {
            PlayerPrefs.SetInt("LevelCount",11);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel12()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level11") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 12);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel13()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level12") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 13);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel14()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level13") == 1)
        {
            PlayerPrefs.SetInt("LevelCount",14);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel15()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level14") == 1)
        {
            PlayerPrefs.SetInt("LevelCount",15);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel16()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level15") == 1)
        {
            PlayerPrefs.SetInt("LevelCount",16);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel17()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level16") == 1)
        {
            PlayerPrefs.SetInt("LevelCount",17);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel18()
    {
        audioSource = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("level17") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 18);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel19()
    {
        audioSource = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("level18") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 19);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel20()
    {
        audioSource = GetComponent<AudioSource>();

        // Reading the flag at click time means a purchase or level clear saved to "level19" lets
        // this button through at once, even though the lock icons do not refresh until Start runs
        // again.
        if (PlayerPrefs.GetInt("level19") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 20);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel21()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level20") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 21);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel22()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level21") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 22);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel23()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level22") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 23);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel24()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level23") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 24);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel25()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level24") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 25);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel26()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level25") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 26);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel27()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level26") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 27);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel28()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level27") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 28);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel29()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level28") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 29);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel30()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level29") == 1)
        {
            // Pressing this while locked calls PurchaseUnlockLevels on every click; this handler
            // keeps no state to stop repeated requests.
            PlayerPrefs.SetInt("LevelCount",30);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel31()
    {
        audioSource = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("level30") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 31);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel32()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level31") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 32);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel33()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level32") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 33);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel34()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level33") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 34);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel35()
    {
        audioSource = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("level34") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 35);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel36()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level35") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 36);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel37()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level36") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 37);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel38()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level37") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 38);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel39()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level38") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 39);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel40()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level39") == 1)
        {
            // Same gate as the others: "level39" equal to 1 lets level 40 start; any other stored
            // value routes to the purchase component.
            PlayerPrefs.SetInt("LevelCount", 40);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel41()
    {
        audioSource = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("level40") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 41);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel42()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level41") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 42);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel43()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level42") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 43);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel44()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level43") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 44);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel45()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level44") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 45);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel46()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level45") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 46);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel47()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level46") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 47);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel48()
    {
        audioSource = GetComponent<AudioSource>();

        if(PlayerPrefs.GetInt("level47") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 48);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }

    public void OnLevel49()
    {
        audioSource = GetComponent<AudioSource>();

        // Reads "level48", the key that Start also uses for locks[47] and unlock[47].
        if(PlayerPrefs.GetInt("level48") == 1)
        {
            PlayerPrefs.SetInt("LevelCount", 49);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }


    /// <summary>
    /// The only handler with no matching icon check in Start, since Start stops at "level49". Its
    /// gate uses "level49", the same key that drives locks[48] and unlock[48].
    /// </summary>
    public void OnLevel50()
    {
        audioSource = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("level49") == 1)
        {
            // Highest value ever written to "LevelCount" by this class; whatever reads that key
            // must handle numbers 1 through 50.
            PlayerPrefs.SetInt("LevelCount", 50);
            LevelSelection.SetActive(false);
            CharacterSelection.SetActive(true);
            charSelect.Start();
        }
        else
            iapScript.PurchaseUnlockLevels();
    }
}
