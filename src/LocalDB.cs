/*
 * Keeps scores as name-tab-score strings, persisted to PlayerPrefs as one newline-joined string.
 */
using UnityEngine;
using System.Collections.Generic;

public class LocalDB {
	public static List<string> scores = new List<string>();

	public static void Init() {
		scores = new List<string>(PlayerPrefs.GetString("Scores").Split('\n'));
		// Drops the first blank entry, such as the single one Split yields when nothing is stored.
		scores.Remove("");
	}

	public static void addScore(string name, int score) {
		scores.Add(name + "\t" + score);
		PlayerPrefs.SetString("Scores", string.Join("\n", scores));
		PlayerPrefs.Save();
	}
}
