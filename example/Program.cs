// The host's part: builds the level-selection screen, calls Start as Unity does, then presses
// the LevelController button named by each argument, printing what shows after each step.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

LevelController level = Scene.Build();
level.Start();
Console.WriteLine("Start: " + Describe(level));

foreach (string button in args) {
	// Type.EmptyTypes matches only a public instance method with no parameters. A misspelt name, a
	// different letter case or a method that needs arguments returns null and is reported.
	MethodInfo click = typeof(LevelController).GetMethod(button, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
	if (click == null) {
		Console.WriteLine(button + ": no such method of LevelController");
		continue;
	}
	// An exception thrown inside the button arrives wrapped in TargetInvocationException and ends
	// the run.
	click.Invoke(level, null);
	Console.WriteLine(button + ": " + Describe(level));
}

static string Shown(GameObject gameObject) {
	return gameObject.activeInHierarchy ? "shown" : "hidden";
}

// Each screen and chapter that is shown is listed, joined by " + ", so two pages at once print as
// "2 + 3" and none as an empty string. Unlocked lists the level numbers whose marker shows, e.g.
// "[1,3]". LevelCount reads 0 until it is saved.
static string Describe(LevelController level) {
	var screens = new[] { (level.LevelSelection, "level selection"), (level.MainMenu, "main menu"), (level.CharacterSelection, "character selection") };
	var chapters = new[] { level.chapter1, level.chapter2, level.chapter3, level.chapter4, level.chapter5 };
	return "screen " + string.Join(" + ", screens.Where(s => s.Item1.activeInHierarchy).Select(s => s.Item2))
		+ "; page " + string.Join(" + ", Enumerable.Range(1, 5).Where(n => chapters[n - 1].activeInHierarchy))
		+ "; left " + Shown(level.leftButton) + ", right " + Shown(level.rightButton)
		+ "; unlocked [" + string.Join(",", Enumerable.Range(1, 49).Where(n => level.unlock[n - 1].activeInHierarchy)) + "]"
		+ "; LevelCount " + PlayerPrefs.GetInt("LevelCount")
		+ "; character screen \"" + level.charSelect.levelText.text + "\"";
}
