/*
 * A score-entry panel that reads the player's name from its child Input field and can clear it.
 */
using UnityEngine;

public class SubmitScore : HighScore {
	private UIInput input;

	public SubmitScore(Transform panel) : base(panel) {
		// Without a direct child named Input, Find gives null and construction throws.
		input = panel.Find("Input").GetComponent<UIInput>();
	}

	public string name {
		get { return input.text; }
	}

	public void ClearEnterField() {
		input.text = "";
	}
}
