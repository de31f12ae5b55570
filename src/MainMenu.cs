/*
 * Runs the main menu screen. On start it opens local storage, registers the UI mediator, caps the
 * frame rate at 60 and starts a timer that may show an interstitial and then shows the banner. It
 * also caches the button transforms and slides the buttons in. Clicks are routed by the name of
 * the hit collider into facade notifications, and most of them hide the menu. The IsRated
 * preference is set when focus returns long enough after rating, and Show reads it to hide the
 * rate button.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using IceEngine;
using IceEngine.Patterns;
using IceEngine.Interfaces;
using IceEngine.Commands;
using IceEngine.Mediator;

public class MainMenu : BaseUI {
	private List<Transform> btns;
	private string[] btnNames = new string[]{"play", "help", "rank"};

	/// <summary>
	/// Static, so it survives new instances of the menu and the interstitial roll happens only on
	/// the first timer callback in the process.
	/// </summary>
	private static bool firstStart = true;

	void Start () {
		LocalDB.Init();

		Facade.Instance.RegisterMediator(new UIMediator());

		Application.targetFrameRate = 60;

		IceTimer.Start(0.5f, 1, null, ()=>
		{
			if (firstStart)
			{
				firstStart = false;

				// Range with ints excludes 10, so values 0 to 9 give an 8 in 10 chance.
				if (UnityEngine.Random.Range(0, 10) < 8)
				{
					// Ticks are 100 ns units, so dividing by 10,000,000 gives seconds since 1970
					// in local time, compared against a fixed threshold.
					long getTicks = (DateTime.Now.Ticks - DateTime.Parse("1970-01-01 00:00:00").Ticks)/10000000;
					if (getTicks > 1436614363L)
						UnityFacade.instance().showInterstitial();
				}
			}

			ShowBanner();
		}, true);

		// Built once; btns order follows btnNames, which decides each button's slide direction.
		if (null == btns) {
			btns = new List<Transform>();
			foreach(string bname in btnNames)
			{
				btns.Add(transform.FindChild(bname));
			}
		}
		
		Show();
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)
			|| Input.GetKeyDown(KeyCode.Home)
			)
		{
			Facade.Instance.SendNotification(Commands.EXIT);
		}
	}

	void OnApplicationFocus(bool focus)
	{
		if (focus && RateDlg.rating)
		{
			RateDlg.rating = false;
			// The preference is stored only if more than 25 real seconds passed since
			// RateDlg.startRateTime.
			if (Time.realtimeSinceStartup - RateDlg.startRateTime > 25f)
			{
				PlayerPrefs.SetInt("IsRated", 1);
				PlayerPrefs.Save();
			}
		}
	}

	public void ShowBanner()
	{
		UnityFacade.instance().showBanner(UnityFacade.BannerPos.Middle_Bottom);
	}

	public override void Show()
	{
		base.Show();
		showBtns();

		Transform rate = transform.Find("rate");
		if (null != rate)
		{
			if (0 < PlayerPrefs.GetInt("IsRated", 0))
			{
				rate.gameObject.SetActiveRecursively(false);
			}
			else
			{
				rate.gameObject.SetActiveRecursively(true);
			}
		}
	}

	void OnClick()
	{
		IFacade fac = Facade.Instance;
		fac.SendNotification(Commands.PLAYSOUND, Global.AU_MAIN.click);
		switch(UICamera.lastHit.collider.gameObject.name)
		{
			case "play":
				fac.SendNotification(Commands.GAME_PLAY);
				Hide();
				break;
			case "help":
				fac.SendNotification(Commands.HELP);
				Hide();
				break;
			case "more":
				break;
			case "rank":
				fac.SendNotification(Commands.RANK);
				Hide();
				break;
			case "rate":
				fac.SendNotification(Commands.RATE, gameObject);
				break;
		}
		
	}

	void showBtns()
	{
		Vector3 pos = Vector3.zero;
		int ii = 0;
		foreach(Transform tb in btns)
		{
			pos = tb.position;
			// Even indices start at x=1500 and odd at -1500, then tween to x=0 keeping y and z;
			// play and rank come from the right, help from the left.
			if (ii % 2 == 0)
				pos.x = 1500f;
			else
				pos.x = -1500f;
			tb.position = pos;
			pos.x = 0;

			Go.to(tb, 0.5f, new GoTweenConfig().position(pos, false).setEaseType(GoEaseType.CubicIn));
			++ii;
		}
	}
}
