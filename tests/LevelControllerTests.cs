/*
 * Builds the screen through the same Scene.Build and Start path as the example. Each test then
 * reads the results back from the GameObjects' active flags and from PlayerPrefs. Open resets the
 * prefs first, because PlayerPrefs writes them to disk and they outlast each test. The purchase
 * test sets AppStore.paid and restores it afterwards.
 */
using System.Linq;
using UnityEngine;
using Xunit;


// LevelController on the screen that the example builds. All in one class, so the tests never
// run at once on the shared prefs file.
public class LevelControllerTests {

	// Saves every flag LevelController reads as 0, then the given ones, and opens the screen.
	static LevelController Open(params (string key, int value)[] saved) {
		// The reset is needed because PlayerPrefs.txt persists between runs. Without it, a level
		// finished in an earlier test or example run would show unlocked here. Every SetInt
		// rewrites the whole file.
		for (int level = 1; level <= 49; level++)
			PlayerPrefs.SetInt("level" + level, 0);
		PlayerPrefs.SetInt("LevelCount", 0);
		// The given pairs are written after the reset, so they override it, e.g. ("level49", 1).
		foreach (var (key, value) in saved)
			PlayerPrefs.SetInt(key, value);
		LevelController screen = Scene.Build();
		screen.Start();
		return screen;
	}

	static int[] Unlocked(LevelController screen) {
		return Enumerable.Range(1, 49).Where(n => screen.unlock[n - 1].activeInHierarchy).ToArray();
	}

	static int[] Locked(LevelController screen) {
		return Enumerable.Range(1, 49).Where(n => screen.locks[n - 1].activeInHierarchy).ToArray();
	}

	static int Page(LevelController screen) {
		GameObject[] chapters = { screen.chapter1, screen.chapter2, screen.chapter3, screen.chapter4, screen.chapter5 };
		// Single throws unless exactly one chapter is shown, so two pages at once or none fails
		// the test.
		return Enumerable.Range(1, 5).Single(n => chapters[n - 1].activeInHierarchy);
	}

	[Fact]
	public void StartSwapsOnlyFinishedLevelsLocksAndHidesLeft() {
		// level2 is saved as 2, not 1, and the test expects only the value 1 to count, giving
		// unlocked [1,3].
		LevelController screen = Open(("level1", 1), ("level2", 2), ("level3", 1));

		Assert.Equal(new[] { 1, 3 }, Unlocked(screen));
		// Except yields the other 47 numbers in ascending order, matching the order Locked
		// returns.
		Assert.Equal(Enumerable.Range(1, 49).Except(new[] { 1, 3 }), Locked(screen));
		Assert.False(screen.leftButton.activeInHierarchy);
	}

	[Fact]
	public void PagingRightStopsAtChapter5AndLeftBackTo1() {
		LevelController screen = Open();

		// Four presses step through pages 2 to 5. The right button is expected to hide only on
		// page 5.
		for (int page = 2; page <= 5; page++) {
			screen.OnRight();
			Assert.Equal(page, Page(screen));
			Assert.True(screen.leftButton.activeInHierarchy);
			Assert.Equal(page < 5, screen.rightButton.activeInHierarchy);
		}
		// A fifth press must stay on page 5.
		screen.OnRight();
		Assert.Equal(5, Page(screen));
		Assert.False(screen.rightButton.activeInHierarchy);

		for (int page = 4; page >= 1; page--) {
			screen.OnLeft();
			Assert.Equal(page, Page(screen));
			Assert.True(screen.rightButton.activeInHierarchy);
			Assert.Equal(page > 1, screen.leftButton.activeInHierarchy);
		}
	}

	[Fact]
	public void BackShowsMainMenu() {
		LevelController screen = Open();

		screen.OnBackLevel();

		Assert.False(screen.LevelSelection.activeInHierarchy);
		Assert.True(screen.MainMenu.activeInHierarchy);
		Assert.True(screen.MainBg.activeInHierarchy);
	}

	[Fact]
	public void Level1OpensCharacterScreen() {
		LevelController screen = Open();

		screen.OnLevel1();

		Assert.Equal(1, PlayerPrefs.GetInt("LevelCount"));
		Assert.False(screen.LevelSelection.activeInHierarchy);
		Assert.True(screen.CharacterSelection.activeInHierarchy);
		Assert.Equal("Level 1", screen.charSelect.levelText.text);
	}

	[Fact]
	public void Level50OpensOnceLevel49IsFinished() {
		// Every other level flag stays 0, so Level 50 is expected to open on level49 alone.
		LevelController screen = Open(("level49", 1));

		screen.OnLevel50();

		Assert.Equal(50, PlayerPrefs.GetInt("LevelCount"));
		Assert.True(screen.CharacterSelection.activeInHierarchy);
		Assert.Equal("Level 50", screen.charSelect.levelText.text);
	}

	[Fact]
	public void LockedLevelOffersPurchaseThatUnlocksOnlyWhenPaid() {
		// LevelCount starts at 7, so the test can see that a locked choice leaves it unchanged.
		LevelController screen = Open(("LevelCount", 7));

		screen.OnLevel3();

		Assert.Equal(7, PlayerPrefs.GetInt("LevelCount"));
		// AppStore.paid is still false, so Buy fails and no level flag is written.
		Assert.All(Enumerable.Range(1, 49), n => Assert.Equal(0, PlayerPrefs.GetInt("level" + n)));
		Assert.True(screen.LevelSelection.activeInHierarchy);
		Assert.False(screen.CharacterSelection.activeInHierarchy);

		AppStore.paid = true;
		try {
			screen.OnLevel3();
		} finally {
			// Resetting in finally keeps a throw in OnLevel3 from leaving purchases paid for later
			// tests in the same process.
			AppStore.paid = false;
		}

		// The paid purchase sets all 49 flags to 1, and OnLevel50 is then expected to open without
		// a new Start call.
		Assert.All(Enumerable.Range(1, 49), n => Assert.Equal(1, PlayerPrefs.GetInt("level" + n)));
		screen.OnLevel50();
		Assert.Equal(50, PlayerPrefs.GetInt("LevelCount"));
		Assert.True(screen.CharacterSelection.activeInHierarchy);
	}
}
