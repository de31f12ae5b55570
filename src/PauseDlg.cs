/*
 * A dialog that shows or hides its background along with itself.
 */
using UnityEngine;

public class PauseDlg : BaseUI {
	public GameObject background;

	public override void Show() {
		background.active = true;
		base.Show();
	}

	public override void Hide() {
		background.active = false;
		base.Hide();
	}
}
