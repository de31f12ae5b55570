/*
 * Wraps a panel's GameObject so callers can show or hide it through the write-only active
 * property.
 */
using UnityEngine;

public class HighScore {
	private GameObject panel;

	public HighScore(Transform panel) {
		this.panel = panel.gameObject;
	}

	public bool active {
		set { panel.active = value; }
	}
}
