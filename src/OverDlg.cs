/*
 * Shows the game-over dialog, built on PauseDlg. Show plays an interstitial, finds the panel parts
 * the first time, and drops the panel from y=1400 to the origin before calling the base Show.
 * Submit slides the panel left by half its width, and Yes slides it back and saves the score to
 * LocalDB. ShowBoxAnim pulses Box for as long as the background is active.
 */
using UnityEngine;

using IceEngine;
using IceEngine.Patterns;
using IceEngine.Interfaces;
using IceEngine.Commands;

public class OverDlg : PauseDlg {
	private HighScore high;
	private SubmitScore submit;

	private Transform panel = null;
	private float panelWidth = 0;
	private Transform Box;

	public override void Show()
	{
		UnityFacade.instance().showInterstitial();
		background.active = true;
		if (null == panel)
		{
			panel = transform.Find("Panel");
			high = new HighScore(panel.Find("HighScore"));
			submit = new SubmitScore(panel.Find("SubmitScore"));
			Box = panel.Find("Box");
		}
		panel.gameObject.active = true;
		// Zero means the width is not yet measured, so it is read from the BoxCollider once and
		// cached.
		if (panelWidth <= 0)
		{
			panelWidth = panel.GetComponent<BoxCollider>().bounds.size.x;
		}
		high.active = true;
		panel.position = new Vector3(0, 1400, 0);
		Go.to(panel, 0.3f, new GoTweenConfig().position(Vector3.zero, false).setEaseType(GoEaseType.BackOut)
					.onComplete((AbstractGoTween c) => {
						// The base Show runs only after the drop-in tween finishes.
						base.Show();
					}));
	}

	public override void Hide()
	{
		// Stops Box's running scale tweens, so its completion handlers never fire and the pulse
		// loop is not continued from them.
		Go.killAllTweensWithTarget(Box);
		Go.to(panel, 0.3f, new GoTweenConfig().position(new Vector3(0,1400,0), false));
		base.Hide();
	}

	public void ShowBoxAnim()
	{
		Box.gameObject.active = true;
		// Alternates scale 100x90 and 100x110 and recurses. When the background is inactive after
		// the first step, Box is hidden and the loop ends.
		Box.scaleTo(0.3f, new Vector3(100, 90, 1), false).setOnCompleteHandler(c =>
		{
			if (background.active)
			{
				Box.scaleTo(0.3f, new Vector3(100, 110, 0), false).setOnCompleteHandler(cc =>
				{
					ShowBoxAnim();
				});
			}
			else
				Box.gameObject.active = false;
		});
	}

	public bool isShow()
	{
		// Uses Unity's object-to-bool conversion, which is false for a destroyed object.
		return gameObject && gameObject.active;
	}

	void OnClick()
	{
		IFacade fac = Facade.Instance;
		fac.SendNotification(Commands.PLAYSOUND, Global.AU_MAIN.click);
		GameObject btn = UICamera.lastHit.collider.gameObject;
		switch(btn.name)
		{
			case "Menu":
				Hide();
				fac.SendNotification(Commands.MAIN_MENU);
				break;
			case "Restart":
				transform.parent.gameObject.SetActiveRecursively(false);
				fac.SendNotification(Commands.GAME_RESTART);
				break;
			case "Submit":
				ShowSubmit();
				break;
			case "Yes":
				Commit();
				break;
			case "No":
				HideSubmit();
				break;
			case "Box":
				break;
		}
	}

	void OnStartEnter()
	{
		submit.ClearEnterField();
	}

	void ShowSubmit()
	{
		submit.active = true;
		// With a panel width of 800 the panel moves to x=-400.
		Go.to(panel, 0.3f, new GoTweenConfig().position(new Vector3(-panelWidth * 0.5f, 0, 0), false));
	}

	void HideSubmit()
	{
		Go.to(panel, 0.3f, new GoTweenConfig().position(Vector3.zero, false));
	}

	void Commit()
	{
		HideSubmit();
		string name = submit.name;
		// The placeholder text, an empty name or null all fall back to "Player1".
		if (name == "ENTER_NAME" || name == string.Empty || name == null)
			name = "Player1";
		LocalDB.addScore(name, GameUI.instance.score);
	}
}
